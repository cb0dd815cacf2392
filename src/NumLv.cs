/*
 * Shows a level number built from 3D digit prefabs, with its earned stars and its maxnum value,
 * and animates them in and out. Awake builds the digits once under a group object, nb, placing
 * each digit from its BoxCollider bounds. Each enable calls shownowLv, which cancels running
 * tweens, reads the level's entries from Global.stars, grows nb and starts stargo to fly the stars
 * in. dohide runs the reverse and deactivates the object when nb's shrink completes, unless
 * shownowLv ran again in between.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween.Core;
using Holoville.HOTween;

public class NumLv : MonoBehaviour {
	/// <summary>
	/// Indexed by digit value, so entries must run 0 to 9 in order.
	/// </summary>
	public GameObject[] numbers;//场景上的数字引用
	/// <summary>
	/// Must be below 1000; larger values match no branch in Awake and leave nb unset.
	/// </summary>
	public int TheNum;//想要使用的数字
	public int gotStars;
	GameObject nb;
	Vector3 tarpos;
	GameObject n10;
	GameObject n100;
	GameObject n1;
	public tk2dSprite button;
	public GameObject[] stars;
	/// <summary>
	/// Uniform scale that nb grows to in shownowLv; set per digit count in Awake.
	/// </summary>
	float daxiao;

	public ParticleSystem eff;

	public tk2dTextMesh maxnum;
	public tk2dTextMesh maxnumbg;

	public int maxno;

	/// <summary>
	/// Set by shownowLv and cleared by dohide; dohidecom only deactivates while it is false, so a
	/// show during a hide keeps the object active.
	/// </summary>
	bool stopflag;

	void Awake()

	{

		HOTween.Init(false,false,true);

		// One digit: the prefab itself becomes nb, with no group.
		if (TheNum < 10) {
			nb= Instantiate (numbers [TheNum])as GameObject;//实例化出对象
			nb.transform.parent=transform;
			nb.transform.localPosition=new Vector3(-0.01113701f, -0.0007724762f, -0.1546106f);
			BoxCollider bxc=nb.GetComponent<BoxCollider>();
			nb.transform.localEulerAngles=new Vector3(80f, 0f, 0f);

			daxiao=0.7f;

		}
		else if (TheNum < 100) {
			nb=new GameObject();
			nb.gameObject.name="nb";
			// Tens and ones, e.g. 47 gives prefabs 4 and 7.
			n10= Instantiate (numbers [TheNum / 10])as GameObject;		
			n1= Instantiate (numbers [TheNum % 10])as GameObject;

			n10.transform.parent=nb.transform;
			n10.layer = 14;
			n1.transform.parent=nb.transform;
			n1.layer = 14;
			daxiao=0.7f;
			nb.transform.localScale=new Vector3(0.88f, 1f, 0.88f);

			BoxCollider bxc10=n10.GetComponent<BoxCollider>();

			// Numbers 10 to 19 get an extra 0.02 left shift; 20 and up are scaled to 0.8 and grow
			// to 0.68 instead.
			if (TheNum < 20) {
				// Moves the tens digit left by the distance from its pivot to its collider's left
				// edge.
				n10.transform.localPosition =new Vector3(-0.02f-(n10.transform.position.x-(bxc10.bounds.min.x)),0,0);
			} else {
				n10.transform.localPosition =new Vector3(-(n10.transform.position.x-bxc10.bounds.min.x),0,0);
				nb.transform.localScale=new Vector3(0.8f, 1f, 0.8f);
				daxiao=0.68f;
			}

			n1.transform.localPosition =new Vector3(0,0,0);
			
			BoxCollider bxc1=n1.GetComponent<BoxCollider>();
			
			// Places the ones digit 0.08 to the right of the tens collider's right edge.
			n1.transform.localPosition =new Vector3(bxc10.bounds.max.x+0.08f,0,0);
			nb.transform.parent=transform;
			nb.transform.localPosition=new Vector3(-0.01731968f, -0.0007724762f, -0.1568527f);
			tarpos=new Vector3(-(bxc1.bounds.max.x-bxc10.bounds.min.x)/2,0,0);

			nb.transform.localEulerAngles=new Vector3(346f, 0f, 0f);

		} else if (TheNum < 1000) {

			nb=new GameObject();
			nb.gameObject.name="nb";
			// Hundreds, tens and ones, e.g. 365 gives 3, 6 and 5.
			n100= Instantiate (numbers [TheNum/ 100])as GameObject;	
			n10= Instantiate (numbers [TheNum % 100/10])as GameObject;		
			n1= Instantiate (numbers [TheNum % 10])as GameObject;
			
			n100.transform.parent=nb.transform;
			n100.layer = 14;
			n10.transform.parent=nb.transform;
			n10.layer = 14;
			n1.transform.parent=nb.transform;
			n1.layer = 14;
			daxiao=0.6f;

			BoxCollider bxc10=n10.GetComponent<BoxCollider>();
			BoxCollider bxc100=n100.GetComponent<BoxCollider>();

			n100.transform.localPosition =new Vector3(-(n100.transform.position.x-bxc100.bounds.min.x)-0.12f,0,0);

			daxiao=0.6f;
			
			n1.transform.localPosition =new Vector3(0,0,0);
			
			BoxCollider bxc1=n1.GetComponent<BoxCollider>();
			
			// Each digit sits 0.08 right of the previous digit's collider.
			n10.transform.localPosition =new Vector3(bxc100.bounds.max.x+0.08f,0,0);
			n1.transform.localPosition =new Vector3(bxc10.bounds.max.x+0.08f,0,0);
			nb.transform.parent=transform;
			nb.transform.localPosition=new Vector3(0.0114309f, -0.005667686f, -0.1279459f);
			tarpos=new Vector3(-(bxc1.bounds.max.x-bxc10.bounds.min.x)/2,0,0);
			nb.transform.localEulerAngles=new Vector3(346f, 0f, 0f);
		}

		nb.layer = 14;
		
	}
	void OnEnable()
	{
		shownowLv();
	}


	void doGotStars()
	{
		// Shows the first gotStars stars; any value outside 0 to 3 hides all three.
		if (gotStars == 0) {
			stars [0].SetActive (false);
			stars [1].SetActive (false);
			stars [2].SetActive (false);
		} else if (gotStars == 1) {
			stars [0].SetActive (true);
			stars [1].SetActive (false);
			stars [2].SetActive (false);
		} else if (gotStars == 2) {
			stars [0].SetActive (true);
			stars [1].SetActive (true);
			stars [2].SetActive (false);
		} else if (gotStars == 3) {
			stars [0].SetActive (true);
			stars [1].SetActive (true);
			stars [2].SetActive (true);
		}
		else
		{
			stars [0].SetActive (false);
			stars [1].SetActive (false);
			stars [2].SetActive (false);
		}
	}

	public void shownowLv()
	{

		stopflag = true;

		// Stops any hide tweens still running so they don't fight the show.
		LeanTween.cancel(nb);
		LeanTween.cancel(stars [0]);
		LeanTween.cancel(stars [1]);
		LeanTween.cancel(stars [2]);

		LeanTween.cancel(maxnum.gameObject);

		HOTween.To(button, 2f, "color", new Color(1,1,1,1));
		
		// Starts near zero so the spring scale-up is visible.
		nb.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
		
		LeanTween.scale (nb, new Vector3(daxiao,daxiao,daxiao), 1.5f).setEase (LeanTweenType.easeSpring);
		// Keys are the level number, so level 1 reads "maxnum1" and "star1".
		maxno = int.Parse (Global.stars ["maxnum" + TheNum.ToString ()]);
		gotStars = int.Parse (Global.stars ["star" + TheNum.ToString ()]);

		doGotStars ();

		// The stars are reset below right after this call; stargo waits 0.3 s before its first
		// move, so the reset lands first.
		StartCoroutine ("stargo");
		stars [0].transform.localPosition = new Vector3 (0, -2.2f, 0);
		stars [1].transform.localPosition = new Vector3 (0, -2.2f, 0);
		stars [2].transform.localPosition = new Vector3 (0, -2.2f, 0);


	}

	IEnumerator stargo()
	{
		#region stars fly in
		yield return new WaitForSeconds (0.3f);
		
		LeanTween.moveLocal (stars [0],new Vector3(-0.157568f, 0.1067955f, 0.1797273f), 1f).
			setEase (LeanTweenType.easeSpring);
		yield return new WaitForSeconds (0.3f);
		
		LeanTween.moveLocal (stars [1],new Vector3(-0.007986069f, 0.1000431f, 0.2270613f), 1f).
			setEase (LeanTweenType.easeSpring);
		yield return new WaitForSeconds (0.3f);
		
		
		LeanTween.moveLocal (stars [2],new Vector3(0.1469078f, 0.08213878f, 0.1831055f), 1f).
			setEase (LeanTweenType.easeSpring);

		yield return new WaitForSeconds (0.3f);

		// The number is shown only for a positive maxno.
		if (maxno > 0) {
			maxnum.gameObject.SetActive(true);
			
			maxnum.transform.localScale=Vector3.zero;
			
			maxnum.text = maxno.ToString ();
			maxnumbg.text = maxno.ToString ();

			LeanTween.scale (maxnum.gameObject, Vector3.one, 1f).setEase (LeanTweenType.easeSpring);

		}


		#endregion

	}

	public void dohide()
	{
		if (eff != null) {
			eff.Stop(true);
		}
		
		stopflag=false;

		HOTween.To(button, 1f, "color", new Color(1,1,1,0));

		// Only this tween calls dohidecom, after its 2 s, later than the 1 s star and number
		// tweens.
		l1 = LeanTween.scale (nb, new Vector3(0.001f, 0.001f, 0.001f), 2f).setEase (LeanTweenType.easeSpring).setOnComplete(dohidecom);

		l2 = LeanTween.moveLocal (stars [0],new Vector3(0, -2.2f, 0), 1f).
			setEase (LeanTweenType.easeSpring);

		l3 = LeanTween.moveLocal (stars [1],new Vector3(0, -2.2f, 0), 1f).
			setEase (LeanTweenType.easeSpring);

		l4 = LeanTween.moveLocal (stars [2],new Vector3(0, -2.2f, 0), 1f).
			setEase (LeanTweenType.easeSpring);

		l5 = LeanTween.scale (maxnum.gameObject, Vector3.zero, 1f).setEase (LeanTweenType.easeSpring);



	}

	LTDescr l1;
	LTDescr l2;
	LTDescr l3;
	LTDescr l4;
	LTDescr l5;

	void dohidecom()
	{
		// A shownowLv call during the hide sets stopflag, leaving the object active.
		if (!stopflag) {
			gameObject.SetActive(false);
		}
	}

	

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

	}
}
