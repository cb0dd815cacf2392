// Stands in for the Spine runtime: skeleton, bones, slots, attachments, events.
using System.Collections.Generic;

namespace Spine {
	public class Skeleton {
		public List<Bone> bones = new List<Bone>();
		public List<Slot> slots = new List<Slot>();
		public float A = 1;
		// No skin data is supplied, so an attachment is made on first request, one per slot and name.
		Dictionary<string, Attachment> attachments = new Dictionary<string, Attachment>();

		public Attachment GetAttachment (int slotIndex, string name) {
			string key = slotIndex + "/" + name;
			Attachment a;
			if (!attachments.TryGetValue(key, out a)) attachments[key] = a = new Attachment(name);
			return a;
		}
	}

	public class BoneData {
		public float rotation, scaleX = 1, scaleY = 1;
	}

	public class Bone {
		public BoneData data;
		public float rotation, scaleX, scaleY;

		// Starts in the setup pose.
		public Bone (BoneData data) {
			this.data = data;
			rotation = data.rotation; scaleX = data.scaleX; scaleY = data.scaleY;
		}
	}

	public class Slot {
		public Attachment Attachment { get; set; }
	}

	public class Attachment {
		public string Name { get; private set; }
		public Attachment (string name) { Name = name; }
	}

	public class Event {
		readonly string name;
		public readonly int Int;
		public Event (string name, int i) { this.name = name; Int = i; }
		public override string ToString () { return name; }
	}

	public class AtlasPage {
	}
}
