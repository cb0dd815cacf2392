/*
 * Refreshes a label with the current count of the bsc item every half second, for as long as the
 * object is active.
 */
using System.Collections;
using UnityEngine;

public class BuyItemCheckCoins : MonoBehaviour
{
    public UILabel coinsTxt;
    void Start()
    {
        StartCoroutine("getCount");
    }
    IEnumerator getCount()
    {
        coinsTxt.text = Global.GetItems10(ItemsEnum.bsc);
        yield return new WaitForSeconds(0.5f);
        StartCoroutine("getCount");

    }
}
