using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The main scene: the "App" object with every script, the panels that they switch and the objects
/// that they look up by name, with every field that they read wired.
/// </summary>
public static class MainScene
{
    /// <summary>
    /// Builds the scene and returns its root. LanguagePanel, the first screen, is the only panel
    /// shown; sub-panels are shown, so they draw in Start while their tab is hidden.
    /// </summary>
    public static GameObject Load()
    {
        GameObject root = new GameObject("MainScene");

        GameObject app = Child(root, "App");
        PanelManager panelManager = app.AddComponent<PanelManager>();
        LotteryLogic lotteryLogic = app.AddComponent<LotteryLogic>();
        DominantNumbersFormulas dominantNumbersFormulas = app.AddComponent<DominantNumbersFormulas>();
        Combinationation combinationation = app.AddComponent<Combinationation>();
        CreateMathFormulas createMathFormulas = app.AddComponent<CreateMathFormulas>();
        app.AddComponent<AdsManager>();
        app.AddComponent<DatabaseTest>();

        panelManager.languagePanel = Child(root, "LanguagePanel");
        panelManager.warningPanel = Panel(root, "WarningPanel");
        panelManager.tabButtonPanel = Panel(root, "TabButtonPanel");
        panelManager.statisticPanel = Panel(root, "StatisticPanel");
        panelManager.threeNumbersCombinationPanel = Panel(root, "ThreeNumbersCombinationPanel");
        panelManager.formulasPanel = Panel(root, "FormulasPanel");
        panelManager.dominantPairPanel = Panel(root, "DominantPairPanel");
        panelManager.analysisPanel = Panel(root, "AnalysisPanel");
        panelManager.settingsPanel = Panel(root, "SettingsPanel");
        panelManager.aboutUsPanel = Panel(root, "AboutUsPanel");
        panelManager.wannaQuitPanel = Panel(root, "WannaQuitPanel");
        panelManager.adRequestPanel = Panel(root, "AdRequestPanel");
        panelManager.videoAdRequestPanel = Panel(root, "VideoAdRequestPanel");
        panelManager.closeAdPanel = Panel(root, "CloseAdPanel");

        // The pair panel: 24 rows, each a label and 25 pair cells.
        GameObject pairPanel = Child(panelManager.statisticPanel, "PairPanel");
        GameObject pairRows = Child(pairPanel, "BG");
        for (int row = 0; row < 24; row++)
        {
            GameObject pairRow = Child(pairRows, "Row " + row);
            Cells(pairRow, "Image (2)", 1);
            Cells(pairRow, "Pair", 25);
        }
        dominantNumbersFormulas.contentPairPanel = pairPanel;
        createMathFormulas.dominantPairsPanel = pairPanel;

        // The formulas panel: the forecast header, 4 x 24 draw rows and the summary row, and the
        // six input boxes.
        Groups(Child(panelManager.formulasPanel, "Header"));
        GameObject contentPanel = Child(panelManager.formulasPanel, "ContentPanel");
        GameObject contentRows = Child(contentPanel, "BG");
        for (int row = 0; row < 97; row++)
        {
            GameObject contentRow = Child(contentRows, "Row " + row);
            Texts(Child(contentRow, "Date"), 1);
            Texts(Child(contentRow, "Winning"), 4);
            Groups(contentRow);
            Child(contentRow, "Image");
            Child(contentRow, "Image (1)");
        }
        dominantNumbersFormulas.formulasPanel = panelManager.formulasPanel;
        dominantNumbersFormulas.contentPanel = contentPanel;
        dominantNumbersFormulas.inputDisplay = Texts(Child(panelManager.formulasPanel, "Input"), 6);

        combinationation.numberText = Label(panelManager.threeNumbersCombinationPanel, "NumberText");
        combinationation.combinationPanel = Child(panelManager.threeNumbersCombinationPanel, "CombinationPanel");
        Cells(Child(combinationation.combinationPanel, "BG"), "Combination", 100);

        lotteryLogic.container = Child(panelManager.dominantPairPanel, "Container").transform;
        Cells(lotteryLogic.container.gameObject, "Pair", 25);
        lotteryLogic.dominantPairsText = Texts(Child(panelManager.dominantPairPanel, "DominantPairs"), 25);
        lotteryLogic.container1 = Child(panelManager.analysisPanel, "Container1").transform;
        Cells(lotteryLogic.container1.gameObject, "Weak", 16);
        lotteryLogic.description = Label(panelManager.analysisPanel, "Description");
        lotteryLogic.description1 = Label(panelManager.analysisPanel, "Description1");
        lotteryLogic.volumeSlider = Child(panelManager.settingsPanel, "VolumeSlider").AddComponent<Slider>();
        lotteryLogic.clickSound = AudioClip.Create("ClickSound", 1, 1, 44100, false);
        lotteryLogic.tabSound = AudioClip.Create("TabSound", 1, 1, 44100, false);
        lotteryLogic.aboutUsPanel = panelManager.aboutUsPanel;
        lotteryLogic.formulasPanel = panelManager.formulasPanel;

        return root;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    /// <summary>
    /// A panel that is hidden until a button shows it.
    /// </summary>
    static GameObject Panel(GameObject root, string name)
    {
        GameObject panel = Child(root, name);
        panel.SetActive(false);
        return panel;
    }

    static Text Label(GameObject parent, string name)
    {
        return Child(parent, name).AddComponent<Text>();
    }

    static Text[] Texts(GameObject parent, int count)
    {
        Text[] texts = new Text[count];
        for (int i = 0; i < count; i++)
            texts[i] = Label(parent, "Text");
        return texts;
    }

    /// <summary>
    /// Cells of that name, each with one Text child.
    /// </summary>
    static void Cells(GameObject parent, string name, int count)
    {
        for (int i = 0; i < count; i++)
            Texts(Child(parent, name), 1);
    }

    /// <summary>
    /// The six formula groups, 1ThreeNumbers to 6ThreeNumbers, of five Texts each.
    /// </summary>
    static void Groups(GameObject parent)
    {
        for (int group = 1; group <= 6; group++)
            Texts(Child(parent, group + "ThreeNumbers"), 5);
    }
}
