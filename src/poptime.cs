/*
 * Animates a popup sprite. It scales up from half size while fading in and rising to y 1, then
 * drifts to y 2, grows to 1.2 and fades out. After that the particle system p is stopped and the
 * object is destroyed two seconds later. upscore is the iTween onupdate callback that turns each
 * tween value into the sprite's alpha.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class poptime : MonoBehaviour
{

    private tk2dSprite sp;
    public ParticleSystem p;


    void Start()
    {
        sp = gameObject.GetComponent<tk2dSprite>();
        StartCoroutine("domove");
    }

    IEnumerator domove()
    {
        iTween.ScaleFrom(gameObject, iTween.Hash("x", 0.5, "y", 0.5, "time", 0.5f, "EaseType", "easeOutBack"));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.8f, "onupdate", "upscore", "EaseType", "easeOutCubic"));
        iTween.MoveTo(gameObject, iTween.Hash("y", 1, "time", 1.5f, "EaseType", "easeOutCubic"));
        // Waits for the 1.5 s rise to finish; the fade-in already ended at 0.8 s.
        yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(gameObject, iTween.Hash("y", 2, "time", 0.8f, "EaseType", "easeOutCubic"));
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2, "y", 1.2, "time", 0.8f, "EaseType", "easeOutExpo"));
        iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 0, "time", 0.3f, "onupdate", "upscore", "EaseType", "easeOutCubic"));
        yield return new WaitForSeconds(0.5f);
        p.Stop();
        // The extra two seconds let already emitted particles play out; total lifetime is about 4
        // s (1.5 + 0.5 + 2).
        Destroy(gameObject, 2);
    }

    void upscore(float val)
    {
        // Red, green and blue are forced to 1, so any tint on the sprite is replaced while its
        // alpha is animated.
        sp.color = new Color(1, 1, 1, val);
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
