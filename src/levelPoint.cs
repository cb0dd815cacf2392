/*
 * Drives one level marker on a map: its lock state, the number object that shows the level and
 * stars, and two particle effects. nowStatus selects the look. Locked points keep the magic
 * emitter running, other points hide it and get a cloned NumLv child, and playable points (0) also
 * get an instance of nowline as a marker. unlock, show, reshow and hide change state or visibility
 * after Start; hide runs through the dohide coroutine, which stopHide can cancel. Every place that
 * creates the clone nb also repoints num at it, so from then on num refers to the child copy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class levelPoint : MonoBehaviour
{

    public int Level;

    public int nowStatus = -1;//-1为锁住,0为可进行，1为通关了的
    public int gotstars;
    /// <summary>
    /// Starts as the template object; replaced by the clone's NumLv once nb exists.
    /// </summary>
    public NumLv num;

    public GameObject magic;
    public GameObject nowline;
    /// <summary>
    /// Instance of nowline, created on demand and reused.
    /// </summary>
    private GameObject nowl;
    /// <summary>
    /// Only fetched in Start for locked points and null otherwise, which is why each use is
    /// null-checked.
    /// </summary>
    private ParticleEmitter micc;

    public Vector3 toppposition;
    public Vector3 hviewPositon;
    public Vector3 hviewRotate;

    /// <summary>
    /// Clone of num's object, parented to this point; null until the first clone is made.
    /// </summary>
    private GameObject nb;

    void Start()
    {
        if (nowStatus == -1)
        {
            // Locked points keep the emitter so unlock, reshow and dohide can switch its emission.
            micc = magic.GetComponent<ParticleEmitter>();
        }
        else
        {
            magic.SetActive(false);
            if (nowStatus == 1)
            {
                num.gotStars = gotstars;
            }
            // The level is written to the current num before it is cloned; right after, num is
            // switched to the clone.
            num.TheNum = Level;
            if (nb == null)
            {
                nb = (GameObject)Instantiate(num.gameObject);
            }
            num = nb.GetComponent<NumLv>();
            nb.transform.parent = transform;
            nb.transform.localPosition = new Vector3(0, 0, 0);
            // Rotation is reset only here; unlock and reshow set position alone.
            nb.transform.localRotation = Quaternion.identity;
            if (nowStatus == 0)
            {
                nowl = (GameObject)Instantiate(nowline);
                nowl.transform.parent = transform;
                nowl.transform.localPosition = new Vector3(0, 0, 0);
            }
        }
    }

    public void unlock()
    {

        // Only a locked point needs the emitter stopped and the number created. A point already at
        // 0 or 1 skips to the marker setup and is set back to 0.
        if (nowStatus == -1)
        {
            if (micc != null)
            {
                micc.emit = false;
            }
            num.TheNum = Level;

            if (nb == null)
            {
                nb = (GameObject)Instantiate(num.gameObject);
            }
            num = nb.GetComponent<NumLv>();
            nb.transform.parent = transform;
            nb.transform.localPosition = new Vector3(0, 0, 0);

        }

        nowStatus = 0;
        // Reuses an existing marker, so calling unlock twice does not create a second one.
        if (nowl == null)
        {
            nowl = (GameObject)Instantiate(nowline);
        }
        nowl.transform.parent = transform;
        nowl.transform.localPosition = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// s is the star count and sts the new state. For any state other than 0, the marker's
    /// particles and those of its children stop, but the marker object is kept.
    /// </summary>
    public void show(int s, int sts)
    {
        nowStatus = sts;
        num.gotStars = s;
        if (nowl != null && nowStatus != 0)
        {
            ParticleSystem mic = nowl.GetComponent<ParticleSystem>();
            mic.Stop(true);
        }
    }
    /// <summary>
    /// Restores what dohide stopped: emission on locked points, the marker's particles on playable
    /// ones (creating the marker if it is missing), and the number via shownowLv. It does not
    /// cancel a pending dohide; stopHide does that.
    /// </summary>
    public void reshow()
    {
        if (nowStatus == -1)
        {
            if (micc != null)
            {
                micc.emit = true;
            }
        }
        else
        {
            if (nowl != null && nowStatus == 0)
            {
                ParticleSystem mic = nowl.GetComponent<ParticleSystem>();
                mic.Play(true);
            }
            else if (nowl == null && nowStatus == 0)
            {
                nowl = (GameObject)Instantiate(nowline);
                nowl.transform.parent = transform;
                nowl.transform.localPosition = new Vector3(0, 0, 0);
            }

            if (nb != null)
            {
                // num is the clone here, because nb and num are always assigned together.
                num.gameObject.SetActive(true);
                num.TheNum = Level;
                num.shownowLv();
            }
            else
            {
                num.TheNum = Level;
                nb = (GameObject)Instantiate(num.gameObject);
                num = nb.GetComponent<NumLv>();
                nb.transform.parent = transform;
                nb.transform.localPosition = new Vector3(0, 0, 0);
                num.gameObject.SetActive(true);
                num.shownowLv();
            }
        }
    }

    /// <summary>
    /// Started by name so that StopCoroutine with the same string in stopHide can cancel it; sec is
    /// the delay before hiding.
    /// </summary>
    public void hide(float sec)
    {
        StartCoroutine("dohide", sec);
    }

    public void stopHide()
    {
        StopCoroutine("dohide");
    }

    IEnumerator dohide(float sec)
    {
        yield return new WaitForSeconds(sec);
        // The state is read after the delay, not when hide was called, so an unlock in between
        // changes what gets hidden.
        if (nowStatus == -1)
        {
            if (micc != null)
            {
                micc.emit = false;
            }
        }
        else
        {
            if (nowl != null)
            {
                ParticleSystem mic = nowl.GetComponent<ParticleSystem>();
                mic.Stop(true);
            }
            num.dohide();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
