namespace Spine {
	/// <summary>
	/// One time and one attachment name per key; frames needs at least one key.
	/// </summary>
	public class AttachmentTimeline : Timeline {
		internal int slotIndex;
		internal float[] frames;
		private string[] attachmentNames;

		public AttachmentTimeline (int frameCount) {
			frames = new float[frameCount];
			attachmentNames = new string[frameCount];
		}

		/** The index of the slot in {@link Skeleton#getSlots()} that will be changed. */
		public int SlotIndex {
			get { return slotIndex; }
			set { this.slotIndex = value; }
		}

		/** The time in seconds for each key frame. */
		public float[] Frames {
			get { return frames; }
			set { this.frames = value; }
		}

		public string[] AttachmentNames {
			get { return attachmentNames; }
			set { this.attachmentNames = value; }
		}

		/** The number of key frames for this timeline. */
		public int FrameCount {
			get {
				return frames.Length;
			}
		}

		/** Sets the time in seconds and the attachment name for the specified key frame. */
		public void setFrame (int frameIndex, float time, string attachmentName) {
			frames[frameIndex] = time;
			attachmentNames[frameIndex] = attachmentName;
		}

		/** Sets the attachment associated with the specified slot's index. */
		public void Apply (Skeleton skeleton, float lastTime, float time, System.Collections.Generic.List<Event> firedEvents, float alpha) {
			float[] frames = this.frames;
			if (time < frames[0]) {
				// Time wrapped back before the first key, so apply the last key if it was not yet
				// reached.
				if (lastTime > time)
					Apply(skeleton, lastTime, int.MaxValue, null, 0);
				return;
			} else if (lastTime > time)
				lastTime = -1;

			int frameIndex = (time >= frames[frames.Length - 1] ? frames.Length : Animation.binarySearch(frames, time)) - 1;
			// This key was already applied, so an attachment set since then is kept.
			if (frames[frameIndex] < lastTime) return;

			string attachmentName = attachmentNames[frameIndex];
			// A null name clears the slot. alpha is never read, so switches are not blended.
			skeleton.slots[slotIndex].Attachment = attachmentName == null ? null : skeleton.GetAttachment(slotIndex, attachmentName);
		}
	}
}
