/*
 * Shows how many of one item the player holds, refreshing every half second once the item is
 * unlocked, or a lock icon and "--" otherwise. doadded spawns a short rising, fading text above
 * the count.
 */
using System.Collections;
using UnityEngine;

public class ItemCount : MonoBehaviour
{
	public ItemsEnum thisItem;
	public UISprite ico;
	public UILabel countTxt;
	ItemClass thisdata;
    public GameObject addtext;
	// Use this for initialization
	void Start()
	{
        thisdata = ItemsValues.getData(thisItem, Global.getItemsNowLv(thisItem));
        // Locked items never start the polling loop, so their "--" is not overwritten.
        if (thisdata.unlockwv <= Global.LevelUnlock)
        {
            ico.spriteName = thisItem.ToString() + "Ico";
            StartCoroutine("getCount");
        }
        else
        {
            ico.spriteName = "lock";
            ico.width = 58;
            ico.height = 66;
            countTxt.text = "--";
        }
	}
    IEnumerator getCount()
    {
        countTxt.text = Global.GetItems10(thisItem);
        yield return new WaitForSeconds(0.5f);
        StartCoroutine("getCount");

    }

    void doadded()
    {
        // The cloned text is parented here with its local position and scale reset, so it appears
        // on this counter whatever addtext's own transform is.
        GameObject newobj = (GameObject)Instantiate(addtext);
        newobj.transform.parent = transform;
        newobj.transform.localPosition = Vector3.zero;
        newobj.transform.localScale = Vector3.one;
        newobj.SetActive(true);
        // It rises to local y 78 over 0.8 s while fading out over 1.2 s, and is destroyed at 1.5
        // s, after both tweens finish.
        LeanTween.moveLocalY(newobj, 78f, 0.8f).setEase(LeanTweenType.easeInOutCubic);
        TweenAlpha.Begin(newobj, 1.2f, 0f);
        Destroy(newobj, 1.5f);
    }
}
