/*
 * Shows level pips. All nine background and fill pairs are hidden first, then levelMax - 1
 * backgrounds and levelNow fills are shown.
 */
using UnityEngine;

public class LEVELContainer : MonoBehaviour {
		public GameObject[] bg;
		public GameObject[] tiao;
		public UITable tb;
		void Start () {
		}

		public void setLevelTiao (int levelNow,int levelMax) {
				// For example, levelMax 5 shows 4 backgrounds. Both arrays need at least nine
				// entries.
				levelMax -= 1;
				for(int i=0;i<9;i++)
				{
						bg[i].gameObject.SetActive(false);
						tiao[i].gameObject.SetActive(false);
				}
				for(int i=0;i<levelMax;i++)
				{
						bg[i].gameObject.SetActive(true);
				}
				for(int i=0;i<levelNow;i++)
				{
						tiao[i].gameObject.SetActive(true);
				}
		}
}
