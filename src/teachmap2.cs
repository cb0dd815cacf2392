/*
 * Second tutorial step. It attaches itself under the army selection container and shows a dialog
 * box with localized text. The domove coroutine reveals the dialog and the pointer, then sets
 * nowstatus to 1. Update then waits for NextBtn to become enabled, plays sounds, slides the dialog
 * away and moves to status 2. From then on, the pointer is pinned to a new spot every frame.
 */
using UnityEngine;
using System.Collections;

public class teachmap2 : MonoBehaviour
{

		public GameObject duihuankuangbg;
		public TextMesh txt;

		public GameObject teach2;
		public GameObject zhe; 
		public GameObject mouse;
		private	int nowstatus ;
		public UIButton nextBtn;
		// Use this for initialization
	
		void Start ()
		{
				ChooseArmyTit armysrc = GameObject.Find ("ChooseArmyTit").GetComponent<ChooseArmyTit> ();
				transform.parent = armysrc.container.transform;
				transform.localPosition = new Vector3 (-356, -26, -20);
				transform.localScale = new Vector3 (60, 60, 60);
		
		
				LeanTween.scale (mouse.gameObject, new Vector3 (1.2f, 1.2f, 1.1f), 0.2f, new object[] { "loopType", LeanTweenType.once });
				txt.text = Localization.Get ("mapteach1txt");
				
				// Both stay hidden until domove reveals them 0.2 s later.
				duihuankuangbg.SetActive (false);
				mouse.SetActive (false);
		
				nowstatus = 0;
				StartCoroutine ("domove");
		
		}
	

	
		IEnumerator domove ()
		{
				yield return new WaitForSeconds (0.2f);
				// nextBtn is looked up here, before nowstatus becomes 1. This means Update only
				// reads it after the lookup has run.
				nextBtn = GameObject.Find ("NextBtn").GetComponent<UIButton> ();
				duihuankuangbg.SetActive (true);
				NGUITools.PlaySound (AudioSourceScript.Audiolib.teachin);
				// Drops the box 10 units and then tweens it back up 10, which gives a slide-in
				// with an ease-out-back overshoot. Its final position is unchanged.
				duihuankuangbg.transform.localPosition = new Vector3 (duihuankuangbg.transform.localPosition.x, duihuankuangbg.transform.localPosition.y - 10, duihuankuangbg.transform.localPosition.z);
				LeanTween.moveLocalY (duihuankuangbg, duihuankuangbg.transform.localPosition.y + 10, 0.3f).setEase (LeanTweenType.easeOutBack);
		
		
				nowstatus = 1;
		
		
				yield return new WaitForSeconds (0.3f);
				mouse.SetActive (true);
				mouse.transform.localPosition = new Vector3 (2.710258f, 0.7715936f, -20);
				txt.gameObject.SetActive (true);
				yield return new WaitForSeconds (0.6f);
		
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (nowstatus == 1) {
						// Moving to status 2 makes this branch run only once.
						if (nextBtn.isEnabled) {
								nowstatus = 2;
								NGUITools.PlaySound (Global.ADO_Click);
								NGUITools.PlaySound (Global.ADO_MagicPenIn);
								LeanTween.moveLocalX (duihuankuangbg, duihuankuangbg.transform.localPosition.x + 55, 0.6f).setEase (LeanTweenType.easeInBack);
						}
				} else if (nowstatus == 2) {
				
						// This position is reapplied every frame while in status 2.
						mouse.transform.localPosition = new Vector3 (10.28f, -6.72f, -20);
				
				}
		}
}
