/*
 * Spins its object endlessly: each linear iTween turn around z takes 4 s, and its completion
 * callback starts the next one.
 */
using UnityEngine;

public class BoulderSh : MonoBehaviour
{
    void Start()
	{
        iTween.RotateBy(gameObject, iTween.Hash("z", -1, "EaseType", "linear", "time", 4, "onComplete", "vdone"));
        
	}
    void vdone()
    {
        iTween.RotateBy(gameObject, iTween.Hash("z", -1, "EaseType", "linear", "time", 4, "onComplete", "vdone"));

    }
}
