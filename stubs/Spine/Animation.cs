// Stands in for the Spine runtime: animations (length and events) and the curve and translate timelines' keys.
using System.Collections.Generic;

namespace Spine {
	public class Animation {
		internal readonly float duration;
		internal readonly float[] eventTimes;
		internal readonly Event[] events;

		public Animation (float duration, params (float time, string name, int value)[] events) {
			this.duration = duration;
			var sorted = new List<(float time, string name, int value)>(events);
			sorted.Sort((a, b) => a.time.CompareTo(b.time));
			eventTimes = new float[sorted.Count];
			this.events = new Event[sorted.Count];
			for (int i = 0; i < sorted.Count; i++) {
				eventTimes[i] = sorted[i].time;
				this.events[i] = new Event(sorted[i].name, sorted[i].value);
			}
		}

		public static int binarySearch (float[] values, float target) {
			return binarySearch(values, target, 1);
		}

		// Index of the first key (keys are step floats apart) whose time is greater than target.
		public static int binarySearch (float[] values, float target, int step) {
			int low = 0, high = values.Length / step;
			while (low < high) {
				int mid = (low + high) >> 1;
				if (values[mid * step] > target) high = mid; else low = mid + 1;
			}
			return low * step;
		}
	}

	public abstract class CurveTimeline : Timeline {
		// Keys carry no curve data here, so every key-to-key segment is linear.
		public CurveTimeline (int frameCount) {
		}

		public float GetCurvePercent (int frameIndex, float percent) {
			return percent;
		}

		public abstract void Apply (Skeleton skeleton, float lastTime, float time, List<Event> firedEvents, float alpha);
	}

	// Keys are [time, x, y] triples; the game's ScaleTimeline applies them.
	public abstract class TranslateTimeline : CurveTimeline {
		public int boneIndex;
		public float[] frames;

		public TranslateTimeline (int frameCount) : base(frameCount) {
			frames = new float[frameCount * 3];
		}
	}
}
