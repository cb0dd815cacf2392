namespace Spine {
	/// <summary>
	/// Keys are stored as [time, angle] pairs, so frames holds twice the key count. It needs at
	/// least one key.
	/// </summary>
	public class RotateTimeline : CurveTimeline {
		protected const int PREV_FRAME_TIME = -2;
		protected const int FRAME_VALUE = 1;

		internal int boneIndex;
		internal float[] frames;
		public RotateTimeline (int frameCount) : base(frameCount) {
			frames = new float[frameCount << 1];
		}

		/** The index of the bone in {@link Skeleton#getBones()} that will be changed. */
		public int BoneIndex {
			get { return boneIndex; }
			set { this.boneIndex = value; }
		}

		/** The time in seconds and rotation in degrees for each key frame. */
		public float[] Frames {
			get { return frames; }
			set { frames = value; }
		}

		/** Sets the time in seconds and the angle in degrees for the specified key frame. */
		public void SetFrame (int frameIndex, float time, float angle) {
			frameIndex <<= 1;
			frames[frameIndex] = time;
			frames[frameIndex + 1] = angle;
		}

		override public void Apply (Skeleton skeleton, float lastTime, float time, System.Collections.Generic.List<Event> firedEvents, float alpha) {
			float[] frames = this.frames;
			if (time < frames[0]) return; // Time is before first frame.

			Bone bone = skeleton.bones[boneIndex];

			// Turns toward setup rotation plus the last key's angle the shorter way round. Setup
			// 0, key 350 and current 10 give -20, not 340.
			if (time >= frames[frames.Length - 2]) { // Time is after last frame.
				float amount = bone.data.rotation + frames[frames.Length - 1] - bone.rotation;
				while (amount > 180) amount -= 360;
				while (amount < -180) amount += 360;
				bone.rotation += amount * alpha;
				return;
			}

			// Interpolate between the last frame and the current frame.
			int frameIndex = Animation.binarySearch(frames, time, 2);
			// frameIndex is the next key's time slot, so the previous key's angle sits just before
			// it.
			float prevRotation = frames[frameIndex - 1];
			float frameTime = frames[frameIndex];
			// Keys at 1 s and 2 s with time 1.25 give 0.25.
			float percent = 1 - (time - frameTime) / (frames[frameIndex + PREV_FRAME_TIME] - frameTime);
			percent = GetCurvePercent((frameIndex >> 1) - 1, percent < 0 ? 0 : (percent > 1 ? 1 : percent));

			// Wrapping the key-to-key delta makes 170 to -170 turn +20 rather than -340.
			float amount2 = frames[frameIndex + FRAME_VALUE] - prevRotation;
			while (amount2 > 180) amount2 -= 360;
			while (amount2 < -180) amount2 += 360;
			amount2 = bone.data.rotation + (prevRotation + amount2 * percent) - bone.rotation;
			while (amount2 > 180) amount2 -= 360;
			while (amount2 < -180) amount2 += 360;
			bone.rotation += amount2 * alpha;
		}
	}
}
