/*
 * Button handlers that switch the app's UI panels on and off, plus the flow that asks for and
 * starts ads. Each of the four tab handlers leaves only its own panel visible among the statistic,
 * three-number combination, formulas and dominant pair panels. Choosing a language leads to the
 * warning panel, whose agree button opens the tab bar; the quit and ad flows each open a request
 * panel that a later handler closes. Instance exposes the most recently started PanelManager to
 * other scripts.
 */
using UnityEngine;

public class PanelManager : MonoBehaviour {

    [Header("UI Panels")]
    public GameObject statisticPanel;
    public GameObject threeNumbersCombinationPanel;
    public GameObject formulasPanel;
    public GameObject warningPanel;
    public GameObject tabButtonPanel;
    public GameObject wannaQuitPanel;
    public GameObject aboutUsPanel;
    public GameObject dominantPairPanel;
    public GameObject settingsPanel;
    public GameObject languagePanel;
    public GameObject closeAdPanel;
    public GameObject analysisPanel;
    public GameObject adRequestPanel;
    public GameObject videoAdRequestPanel;

    [Header("UI Buttons")]
    public Transform statisticBT;
    public Transform combinationThreeBT;
    public Transform mainFormulasBT;

    /// <summary>
    /// Empty until AgreeToView records which kind of ad it last requested.
    /// </summary>
    public string zoneID = string.Empty;

    public static PanelManager Instance { get; set; }

    public void Start()
    {
        // Assigned in Start, not Awake, so it is null until this component starts, and a
        // later-started PanelManager replaces it.
        Instance = this;    
    }

    public void LikeUSFacebook()
    {
    }

    /// <summary>
    /// The ID is saved to player prefs before the picker closes; the warning panel then waits for
    /// AgreeButtonClick.
    /// </summary>
    public void LanguageButtonClick(int languageID)
    {
        PlayerPrefsManager.SetLanguageKey(languageID);
        languagePanel.SetActive(false);
        warningPanel.SetActive(true);
    }

    /// <summary>
    /// Adding a fifth content panel means hiding it here and in the other three tab handlers.
    /// </summary>
    public void StatisticButtonClick()
    {
        statisticPanel.SetActive(true);
        threeNumbersCombinationPanel.SetActive(false);
        formulasPanel.SetActive(false);
        dominantPairPanel.SetActive(false);
    }

    public void CombinationThreeButtonClick()
    {
        threeNumbersCombinationPanel.SetActive(true);
        statisticPanel.SetActive(false);
        formulasPanel.SetActive(false);
        dominantPairPanel.SetActive(false);
    }

    public void FormulasButtonCLick()
    {
        formulasPanel.SetActive(true);
        threeNumbersCombinationPanel.SetActive(false);
        statisticPanel.SetActive(false);
        dominantPairPanel.SetActive(false);
    }

    /// <summary>
    /// Hides both request panels, since either may be the one open.
    /// </summary>
    public void DisagreeToView()
    {
        adRequestPanel.SetActive(false);
        videoAdRequestPanel.SetActive(false);
    }

    public void AgreeToView()
    {
        // Offers the plain video once, then the rewarded one each time; while a rewarded ad plays,
        // nothing happens. zoneID records which kind was requested, and each branch hides only its own
        // request panel.
        if (!AdsManager.instance.videoHasBeenShown)
        {
            zoneID = "video";
            adRequestPanel.SetActive(false);
            AdsManager.instance.ShowVideoAd("video");
        }
        else if (!AdsManager.instance.rewardVideoHasBeenShown)
        {
            zoneID = "videoReward";
            videoAdRequestPanel.SetActive(false);
            AdsManager.instance.ShowRewardedAd(string.Empty);
        }
        else
        {
            return;
        }
    }

    public void ShowAdRequest()
    {
        adRequestPanel.SetActive(true);
    }

    public void ShowVideoRequest()
    {
        videoAdRequestPanel.SetActive(true);
    }

    public void DominantPairButtonClick()
    {
        dominantPairPanel.SetActive(true);
        threeNumbersCombinationPanel.SetActive(false);
        statisticPanel.SetActive(false);
        formulasPanel.SetActive(false);
    }

    public void CloseAdButtonClick()
    {
        closeAdPanel.SetActive(false);
    }

    /// <summary>
    /// Shows the tab bar with the statistic tab open; the other content panels keep whatever state
    /// they had.
    /// </summary>
    public void AgreeButtonClick()
    {
        tabButtonPanel.SetActive(true);
        statisticPanel.SetActive(true);
        warningPanel.SetActive(false);
    }

    public void DisableAnalysisPanel()
    {
        analysisPanel.SetActive(false);
    }

    public void AnalysisButtonClick()
    {
        analysisPanel.SetActive(true);
    }

    public void WarningButtonClick()
    {
        wannaQuitPanel.SetActive(true);
    }

    public void QuitButtonClick()
    {
        // Application.Quit is ignored in the Unity editor, so there the app stays open with the
        // prompt hidden.
        wannaQuitPanel.SetActive(false);
        Application.Quit();
    }

    public void CancelButtonClick()
    {
        wannaQuitPanel.SetActive(false);
    }

    public void AboutUsButtonClick()
    {
        aboutUsPanel.SetActive(true);
    }

    public void GoBackButtonClick()
    {
        aboutUsPanel.SetActive(false);
    }

    public void SettingsButtonClick()
    {
        settingsPanel.SetActive(true);
    }

    public void CloseSettingsPanel()
    {
        settingsPanel.SetActive(false);
    }

}
