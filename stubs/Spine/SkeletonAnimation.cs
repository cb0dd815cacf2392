// Stands in for the Spine runtime's Unity component: a skeleton and an animation state run on the clock.
using System.Collections.Generic;
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour {
	public Spine.Skeleton skeleton = new Spine.Skeleton();
	public Spine.AnimationState state;
	// The host's animation definitions by name. AddAnimation puts a new dictionary in place, so
	// clones sharing one from their prefab never change each other's. A name with no definition
	// plays as an animation with no events and no length.
	public Dictionary<string, Spine.Animation> animations = new Dictionary<string, Spine.Animation>();

	public void AddAnimation (string name, float duration, params (float time, string name, int value)[] events) {
		animations = new Dictionary<string, Spine.Animation>(animations);
		animations[name] = new Spine.Animation(duration, events);
	}

	// Each instance gets its own skeleton and state, not the prefab's.
	void Awake () {
		skeleton = new Spine.Skeleton();
		state = new Spine.AnimationState(Find);
	}

	Spine.Animation Find (string name) {
		Spine.Animation a;
		return animations.TryGetValue(name, out a) ? a : new Spine.Animation(0);
	}

	void Update () {
		state.Update(Time.deltaTime);
	}
}
