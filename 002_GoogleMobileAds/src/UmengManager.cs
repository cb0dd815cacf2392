using UnityEngine;


public class UmengManager : MonoBehaviour
{
    /// <summary>
    /// Starts true so the first OnApplicationPause call reports a pause; each later call flips
    /// between pause and resume.
    /// </summary>
    private bool isPause = true;
    void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);       
        Umeng.Analytics.onResume(Umeng.Analytics.AppKey, Umeng.Analytics.ChannelId);       
    }

    void OnApplicationPause()  
    {
        if (isPause)  
        {
            Umeng.Analytics.onPause();
        }  
        else  
        {
            Umeng.Analytics.onResume(Umeng.Analytics.AppKey, Umeng.Analytics.ChannelId);
        }  
        isPause = !isPause;  
    }  
  
    void OnApplicationQuit()  
    {  
        Umeng.Analytics.onKillProcess();  
    }  
}
