// Stand-in for the 2D Toolkit (tk2d) library: sprites, clipped sprites, text meshes, buttons and animators that hold their state.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	Color _color = Color.white;
	public Color color { get { return _color; } set { _color = value; } }
	// The sprite last set by name.
	public string spriteName;
	public void SetSprite(string name) { spriteName = name; }
}

public class tk2dClippedSprite : MonoBehaviour
{
	// The visible part of the sprite, in 0..1 of its size.
	public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
}

// The host presses it: while enabled, a press sends messageName to targetObject.
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	// The clip last asked for.
	public string clipName;
	public void Play(string name) { clipName = name; }
}

public class tk2dSpriteCollectionData : MonoBehaviour { }
