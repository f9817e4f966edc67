/*
 * Initializes Unity Ads with the game ID for the running platform, keeps its object alive across
 * scene loads, and shows interstitial or rewarded videos. Both show methods pass their result to
 * one callback. When an ad finishes, that callback runs a PanelManager action chosen by its
 * zoneID. A flag for each ad kind stops repeat showings. The static instance is set in Start, not
 * Awake, so it is unset until this component's Start has run.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class AdsManager : MonoBehaviour {

	public static AdsManager instance;

    public bool isTesting;
    public bool videoHasBeenShown;
    public bool rewardVideoHasBeenShown;

    [Header("For Unity Ads")]
    public string androidUnityGameID = "YOUR_ANDROID_GAME_ID";
    public string iphoneUnityGameID = "YOUR_IOS_GAME_ID";

    [Header("For Android Banner Ads")]
	public string Android_Banner_ID = "";
	public string IOS_Banner_ID = "";

    [Header("For Android Interstitial Ads")]
	public string Android_Interstitial_ID = "";
	public string IOS_Interstitial_ID = "";

    [Header("For Android Reward Ads")]
	public string Android_Reward_ID = "";
	public string IOS_Reward_ID = "";


    [Header ("Dont Know ID try \"Device ID Finder for AdMob\" App")]
	public string Device_ID = "";

    void Awake()
    {
        // On platforms other than Android and iOS, including the editor, the SDK is left
        // uninitialized.
        if (Application.platform == RuntimePlatform.Android)
        {
            Advertisement.Initialize(androidUnityGameID, isTesting);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Advertisement.Initialize(iphoneUnityGameID, isTesting);
        }

        DontDestroyOnLoad(this.gameObject);
    }

    void Start()
    {
        instance = this;

        videoHasBeenShown = false;
        rewardVideoHasBeenShown = false;

        Debug.Log(isTesting);
    }

    public void ShowRewardedAd(string zone = "")
    {
        // An empty zone becomes null so that the SDK falls back to its default placement.
        if (string.Equals(zone, string.Empty))
        {
            zone = null;
        }

        // The flag is set as the ad is shown, and its result clears it, so no second rewarded ad
        // starts while one plays.
        if (Advertisement.IsReady(zone) && !rewardVideoHasBeenShown)
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            rewardVideoHasBeenShown = true;
            Advertisement.Show(zone, options);
        }
    }

    public void ShowVideoAd(string zone = "")
    {
        if (string.Equals(zone, string.Empty))
        {
            zone = null;
        }

        // videoHasBeenShown is cleared only in Start, so after one video has been shown this
        // method does nothing more for the life of this object.
        if (Advertisement.IsReady(zone) && !videoHasBeenShown)
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show(zone, options);

            videoHasBeenShown = true;
        }
    }

    void HandleShowResult(ShowResult result)
    {
        // This flag is cleared for every result and for both ad kinds, because ShowVideoAd uses
        // this callback too.
        rewardVideoHasBeenShown = false;
        switch (result)
        {
            case ShowResult.Finished:
				Debug.Log("Player finished watching the Ads");
				// Only a finished ad triggers a PanelManager action; skipped and failed ads only
				// log.
				if (PanelManager.Instance.zoneID == "video")
				{
					PanelManager.Instance.DominantPairButtonClick();
				}
				else if (PanelManager.Instance.zoneID == "videoReward")
				{
					PanelManager.Instance.AnalysisButtonClick();
				}
                break;

            case ShowResult.Skipped:
				Debug.Log("Player skipped the Ads");
                break;

            case ShowResult.Failed:
				Debug.Log("The Ads failed???");
		
                break;
        }
    }

    IEnumerator WaitForAds()
    {
        // The old scale is saved so that the pause can be undone exactly. yield return null still
        // resumes every frame at timeScale 0, so the loop keeps polling isShowing.
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;

        yield return null;

        while (Advertisement.isShowing)
        {
            yield return null;
        }

        Time.timeScale = currentTimeScale;
    }

}
