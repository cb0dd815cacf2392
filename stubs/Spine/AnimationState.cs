// Stands in for the Spine runtime: the animation state, playing one animation per track on the clock.
using System;
using System.Collections.Generic;

namespace Spine {
	public delegate void EventDelegate (AnimationState state, int trackIndex, Event e);

	public class TrackEntry {
		internal readonly Animation animation;
		internal readonly bool loop;
		internal float time;

		internal TrackEntry (Animation animation, bool loop) {
			this.animation = animation;
			this.loop = loop;
		}
	}

	public class AnimationState {
		public event EventDelegate Event;
		readonly Func<string, Animation> find;
		readonly List<TrackEntry> tracks = new List<TrackEntry>();

		// find gives the animation for a name.
		internal AnimationState (Func<string, Animation> find) {
			this.find = find;
		}

		public TrackEntry SetAnimation (int trackIndex, string animationName, bool loop) {
			while (tracks.Count <= trackIndex) tracks.Add(null);
			return tracks[trackIndex] = new TrackEntry(find(animationName), loop);
		}

		// Null when nothing plays; a non-looping animation stops once its duration has passed.
		public TrackEntry GetCurrent (int trackIndex) {
			return trackIndex < tracks.Count ? tracks[trackIndex] : null;
		}

		// Moves each track on by delta seconds and fires the events passed, each time round for a loop.
		internal void Update (float delta) {
			for (int i = 0; i < tracks.Count; i++) {
				TrackEntry entry = tracks[i];
				if (entry == null) continue;
				float duration = entry.animation.duration, from = entry.time;
				entry.time += delta;
				if (entry.loop && duration > 0) {
					while (true) {
						bool end = entry.time >= duration;
						if (!Fire(i, entry, from, end ? duration : entry.time, end) || !end) break;
						entry.time -= duration;
						from = 0;
					}
				} else {
					bool end = entry.time >= duration;
					if (Fire(i, entry, from, end ? duration : entry.time, end) && end && !entry.loop) tracks[i] = null;
				}
			}
		}

		// Fires the events in [from, to), or [from, to] at the animation's end; false once a handler
		// has replaced the entry.
		bool Fire (int trackIndex, TrackEntry entry, float from, float to, bool toIncluded) {
			Animation a = entry.animation;
			for (int k = 0; k < a.events.Length; k++) {
				float t = a.eventTimes[k];
				if (t < from || t > to || (t == to && !toIncluded)) continue;
				if (Event != null) Event(this, trackIndex, a.events[k]);
				if (tracks[trackIndex] != entry) return false;
			}
			return true;
		}
	}
}
