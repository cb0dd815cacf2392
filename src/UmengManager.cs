/*
 * Reports the app's session lifecycle to Umeng analytics: a resume at startup, a pause or resume
 * each time the app is paused or resumed, and a kill report on quit.
 */
using UnityEngine;


public class UmengManager : MonoBehaviour
{
    /// <summary>
    /// The pause state the engine last reported.
    /// </summary>
    private bool isPause = true;
    void Awake()
    {
        // Kept across scene loads so the pause and quit callbacks still reach this object after
        // the first scene unloads.
        DontDestroyOnLoad(transform.gameObject);       
        Umeng.Analytics.onResume(Umeng.Analytics.AppKey, Umeng.Analytics.ChannelId);       
    }

    void OnApplicationPause(bool paused)  
    {
        isPause = paused;
        if (isPause)  
        {
            Umeng.Analytics.onPause();
        }  
        else  
        {
            Umeng.Analytics.onResume(Umeng.Analytics.AppKey, Umeng.Analytics.ChannelId);
        }  
    }  
  
    void OnApplicationQuit()  
    {  
        Umeng.Analytics.onKillProcess();  
    }  
}
