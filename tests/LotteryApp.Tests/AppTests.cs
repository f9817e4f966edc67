/*
 * Drives the app end to end: each test plays a fresh scene with Player.Play, which runs every
 * Awake and then every Start, then calls the components' public button methods directly and reads
 * back which panels are shown and the strings and colours of their Text cells. Objects are reached
 * by walking names one direct child at a time from the scene root. Expected values are worked out
 * from the statistic assets that LotteryItemDatabase loads from Resources, so the checks follow
 * the shipped sample data. PlayerPrefs and the asset cache are shared by every test, so a test
 * that edits an asset puts it back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs, the ad service and the database are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the scene as the player does and drives it as clicks would.
/// </summary>
public class AppTests
{
    /// <summary>
    /// xUnit makes a new instance of the class for each Fact, so each test gets its own freshly
    /// played scene here.
    /// </summary>
    readonly GameObject root;

    public AppTests()
    {
        // The language key lives in PlayerPrefs.json and survives other tests and runs, so it is
        // set to English before the scene reads it; the Thai checks switch to Thai from this
        // starting point.
        PlayerPrefsManager.SetLanguageKey(0);
        root = Player.Play();
    }

    /// <summary>
    /// App is a direct child of the root, so the one-level Find reaches it; the result is null when
    /// App has no component of type T.
    /// </summary>
    T App<T>() where T : Component
    {
        return root.transform.Find("App").GetComponent<T>();
    }

    /// <summary>
    /// Each '/'-separated name is looked up among the previous object's direct children only. A
    /// missing name before the last makes the next step throw, while a missing last name gives
    /// null. from lets a check walk a second played scene, as WithAFullLastYear does.
    /// </summary>
    Transform At(string path, Transform from = null)
    {
        Transform found = from ?? root.transform;
        foreach (string name in path.Split('/'))
            found = found.Find(name);
        return found;
    }

    bool Shown(string path)
    {
        return At(path).gameObject.activeSelf;
    }

    /// <summary>
    /// The Text of each child: on the child itself, or on its first child for a cell.
    /// </summary>
    static Text[] Texts(Transform parent)
    {
        // Input boxes and DominantPairs carry a Text on each child, while pair, combination and
        // weak cells carry it one level down; a child with neither has no child 0, and GetChild
        // throws.
        return Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i))
            .Select(child => child.GetComponent<Text>() ?? child.GetChild(0).GetComponent<Text>()).ToArray();
    }

    static string[] Strings(Transform parent)
    {
        return Texts(parent).Select(text => text.text).ToArray();
    }

    static string[] Digits(int number, int count)
    {
        // The number is zero-padded to count digits and split into one string per digit:
        // Digits(31, 3) gives "0", "3", "1".
        return number.ToString("D" + count).Select(c => c.ToString()).ToArray();
    }

    /// <summary>
    /// Plays the scene again with the last year cut to its draws, so that no zero ends the history.
    /// </summary>
    static void WithAFullLastYear(Action<Transform> check)
    {
        // The asset comes from the cache that LotteryItemDatabase keeps, so the edit reaches the
        // scene played below. The finally block puts the array back even when check fails;
        // otherwise later tests would see the cut array.
        LotteryStatistic last = LotteryItemDatabase.GetStatisticItem(3);
        int[] draws = last.statWinningNumber;
        last.statWinningNumber = draws.Where(n => n != 0).ToArray();
        try
        {
            check(Player.Play().transform);
        }
        finally
        {
            last.statWinningNumber = draws;
        }
    }

    /// <summary>
    /// These are the six group names under each formula row and the header, in the order MainScene
    /// builds them.
    /// </summary>
    static readonly string[] Groups = { "1ThreeNumbers", "2ThreeNumbers", "3ThreeNumbers", "4ThreeNumbers", "5ThreeNumbers", "6ThreeNumbers" };

    [Fact]
    public void HistoryShowsEachDrawWithDashesOnTheFirstRow()
    {
        Transform rows = At("FormulasPanel/ContentPanel/BG");
        foreach (string group in Groups)
            Assert.All(Strings(rows.GetChild(0).Find(group)), text => Assert.Equal("-", text));

        // Draw 30 is the seventh of the second year.
        LotteryStatistic year = LotteryItemDatabase.GetStatisticItem(1);
        Transform row = rows.GetChild(30);
        // The date cell reads day/month. The four winning cells read the hundreds, tens and units
        // of the draw and the two-number padded to two digits, so 390231 with two-number 8 gives
        // 2, 3, 1, 08.
        Assert.Equal(year.statDate[6] + "/" + year.statMonth[6], Strings(row.Find("Date"))[0]);
        string[] winning = Digits(year.statWinningNumber[6] % 1000, 3).Append(year.statTwoNumber[6].ToString("D2")).ToArray();
        Assert.Equal(winning, Strings(row.Find("Winning")));

        // Row 79 holds the last of the 80 sample draws. It must read the same when the last year's
        // zeros are removed, so those zeros add no rows to the history.
        string[] lastRow = Strings(rows.GetChild(79).Find("Winning"));
        WithAFullLastYear(full => Assert.Equal(lastRow, Strings(At("FormulasPanel/ContentPanel/BG", full).GetChild(79).Find("Winning"))));
    }

    [Fact]
    public void YearPagesLabelTheirDrawsAndHideUnusedRows()
    {
        DominantNumbersFormulas formulas = App<DominantNumbersFormulas>();
        Transform rows = At("StatisticPanel/PairPanel/BG");

        // Page numbers start at 1 and statistic ids start at 0, so page 1 shows statistic 0.
        formulas.DisplayStat(1);
        LotteryStatistic first = LotteryItemDatabase.GetStatisticItem(0);
        for (int x = 0; x < 24; x++)
        {
            // The first cell labels the draw as day/month and its last three digits zero-padded,
            // so a draw ending in 031 shows as 031 rather than 31.
            string label = string.Format("{0}/{1} - {2:D3}", first.statDate[x], first.statMonth[x], first.statWinningNumber[x] % 1000);
            Assert.Equal(label, Strings(rows.GetChild(x))[0]);
        }
        Assert.All(Strings(rows.GetChild(0)).Skip(1), text => Assert.Equal("- -", text));

        formulas.DisplayStat(4);
        LotteryStatistic last = LotteryItemDatabase.GetStatisticItem(3);
        // On the last year's page, rows 0 to 7 stay shown and rows 8 to 23, which have no draw,
        // are hidden.
        bool[] shown = Enumerable.Range(0, 24).Select(x => rows.GetChild(x).gameObject.activeSelf).ToArray();
        Assert.Equal(Enumerable.Range(0, 24).Select(x => x < 8), shown);
        Assert.StartsWith(last.statDate[0] + "/" + last.statMonth[0] + " - ", Strings(rows.GetChild(0))[0]);
    }

    [Fact]
    public void FormulasMarkHitsForecastTheNextDrawAndSummarise()
    {
        DominantNumbersFormulas formulas = App<DominantNumbersFormulas>();
        formulas.RunningDominants();
        Transform rows = At("FormulasPanel/ContentPanel/BG");
        // The years are joined and their zeros dropped, so index i matches history row i; the
        // sample gives 80 draws.
        int[] draws = Enumerable.Range(0, 4).SelectMany(id => LotteryItemDatabase.GetStatisticItem(id).statWinningNumber).Where(n => n != 0).ToArray();

        // Formula 1 centres on (hundreds + 2 x tens + units) % 10; row i + 1 is checked against
        // draw i + 1, blue for its units, magenta for its tens and red for its hundreds.
        int hits = 0;
        for (int i = 0; i < draws.Length - 1; i++)
        {
            // For the last sample draw, 390231: 2 + 2 x 3 + 1 = 9. The cells then read 8, 8, 9, 0,
            // 0, with the digit above wrapping past 9 to 0.
            int centre = (draws[i] % 1000 / 100 + 2 * (draws[i] % 100 / 10) + draws[i] % 10) % 10;
            string below = ((centre + 9) % 10).ToString();
            string above = ((centre + 1) % 10).ToString();
            Text[] cells = Texts(rows.GetChild(i + 1).Find("1ThreeNumbers"));
            Assert.Equal(new[] { below, below, centre.ToString(), above, above }, cells.Select(cell => cell.text));

            int next = draws[i + 1];
            foreach (Text cell in cells)
            {
                int digit = int.Parse(cell.text);
                // The tests run in this order, so a digit that matches both the units and the tens
                // of the next draw is blue, not magenta; a digit that matches none stays black.
                Color colour = digit == next % 10 ? Color.blue : digit == next % 100 / 10 ? Color.magenta : digit == next % 1000 / 100 ? Color.red : Color.black;
                Assert.Equal(colour, cell.color);
            }
            // A row counts as a hit when any of its five cells matches a digit of the next draw.
            if (cells.Any(cell => cell.color != Color.black))
                hits++;
        }

        // The header holds the forecast for the draw after the last one, and every one of its
        // cells is red.
        Transform header = At("FormulasPanel/Header");
        foreach (string group in Groups)
            Assert.All(Texts(header.Find(group)), text => Assert.Equal(Color.red, text.color));
        int last = draws[draws.Length - 1];
        int forecast = (last % 1000 / 100 + 2 * (last % 100 / 10) + last % 10) % 10;
        Assert.Equal(forecast.ToString(), Strings(header.Find("1ThreeNumbers"))[2]);

        // The summary sits on the row right after the last draw. Its last three cells give the hit
        // rate as a whole percent over the draws - 1 checked rows, rounded down: 60 hits in 79
        // gives 6000 / 79 = 75, shown as 0, 7, 5.
        Transform summary = rows.GetChild(draws.Length);
        Assert.Equal(Digits(hits * 100 / (draws.Length - 1), 3), Strings(summary.Find("1ThreeNumbers")).Skip(2));
        Assert.Equal("RESULT", Strings(summary.Find("Date"))[0]);
        Assert.Equal(new[] { "T", "o", "t", "%" }, Strings(summary.Find("Winning")));

        // The Thai labels are checked after the formulas are run again with the new language.
        App<PanelManager>().LanguageButtonClick(1);
        formulas.RunningDominants();
        Assert.Equal("ผลสรุป", Strings(summary.Find("Date"))[0]);
        Assert.Equal(new[] { "ร", "ว", "ม", "%" }, Strings(summary.Find("Winning")));
    }

    [Fact]
    public void TypedNumberShowsInItsInputBoxAndAnEmptyOneToo()
    {
        DominantNumbersFormulas formulas = App<DominantNumbersFormulas>();
        // The keyboard reads a line from standard input, so the first box gets 123456 and the
        // second the empty line. ReadLine returns "" rather than null there, so the result is an
        // empty string, not the keyboard's starting text.
        Console.SetIn(new StringReader("123456\n\n"));

        formulas.OnMouseDown(0);
        Assert.Equal("123456", Strings(At("FormulasPanel/Input"))[0]);

        formulas.OnMouseDown(1);
        Assert.Equal(string.Empty, Strings(At("FormulasPanel/Input"))[1]);
    }

    [Fact]
    public void YearPairsFillEachRowAndMarkTheNextDraw()
    {
        App<DominantNumbersFormulas>().DisplayStat(1);
        // The first year's page is shown before its pairs are drawn.
        App<CreateMathFormulas>().SampleTestRun(0);
        Transform rows = At("StatisticPanel/PairPanel/BG");
        int[] draws = LotteryItemDatabase.GetStatisticItem(0).statWinningNumber;

        Assert.All(Strings(rows.GetChild(0)).Skip(1), text => Assert.Equal("- -", text));
        for (int row = 1; row < 24; row++)
        {
            Text[] cells = Texts(rows.GetChild(row)).Skip(1).ToArray();
            // int.Parse turns a cell such as 04 into 4, whose / 10 gives the first digit 0.
            int[] pairs = cells.Select(cell => int.Parse(cell.text)).ToArray();
            // Five first digits and five second digits that share none, every pair in order.
            int[] firsts = pairs.Select(pair => pair / 10).Distinct().ToArray();
            int[] seconds = pairs.Select(pair => pair % 10).Distinct().ToArray();
            Assert.Equal(5, firsts.Length);
            Assert.Equal(Enumerable.Range(0, 10), firsts.Concat(seconds).OrderBy(d => d));
            Assert.Equal(pairs.OrderBy(pair => pair), pairs);
            // Only the cell equal to the row's draw % 100 is red, so draw 390231 marks 31.
            Assert.All(cells, cell => Assert.Equal(int.Parse(cell.text) == draws[row] % 100 ? Color.red : Color.black, cell.color));
        }
    }

    [Fact]
    public void YearPairsStopWhereTheNextDrawIsZero()
    {
        App<CreateMathFormulas>().SampleTestRun(3);
        Transform rows = At("StatisticPanel/PairPanel/BG");

        // Rows 1 to 7 get pairs; from row 8 on, the first pair cell's text is still null, since
        // nothing wrote it in this scene.
        Assert.All(Enumerable.Range(1, 7), row => Assert.NotNull(Strings(rows.GetChild(row))[1]));
        Assert.All(Enumerable.Range(8, 16), row => Assert.Null(Strings(rows.GetChild(row))[1]));
    }

    [Fact]
    public void CombinationsListTheHundredForADigitWhileShown()
    {
        Combinationation combinations = App<Combinationation>();
        Transform cells = At("ThreeNumbersCombinationPanel/CombinationPanel/BG");
        Text number = At("ThreeNumbersCombinationPanel/NumberText").GetComponent<Text>();

        // Digit 7 fills the hundred cells with 700 to 799 and the label with 7.
        combinations.DisplayCombinationText(7);
        Assert.Equal(Enumerable.Range(700, 100).Select(n => n.ToString()), Strings(cells));
        Assert.Equal("7", number.text);

        // 10 is not a single digit, so the cells and the label keep showing 7.
        combinations.DisplayCombinationText(10);
        Assert.Equal("700", Strings(cells)[0]);
        Assert.Equal("7", number.text);

        // While the panel is hidden, a new digit changes nothing either.
        combinations.combinationPanel.SetActive(false);
        combinations.DisplayCombinationText(3);
        Assert.Equal("700", Strings(cells)[0]);
        Assert.Equal("7", number.text);
    }

    [Fact]
    public void LatestDominantPairsComeFromTheLastDraw()
    {
        App<LotteryLogic>().CalculateNumers(string.Empty);

        // The last sample draw, 390231, has tens 3 and units 1: first digits 0, 4, 5, 6, 7 and
        // second digits 1, 2, 3, 8, 9.
        string[] expected = "04567".SelectMany(first => "12389".Select(second => first + "" + second)).ToArray();
        Assert.Equal(expected, Strings(At("DominantPairPanel/DominantPairs")));
        // Every DominantPairs Text is red, and the Container cells list the same 25 pairs in the
        // same order.
        Assert.All(Texts(At("DominantPairPanel/DominantPairs")), text => Assert.Equal(Color.red, text.color));
        Assert.Equal(expected, Strings(At("DominantPairPanel/Container")));
    }

    [Fact]
    public void WeakNumbersComeFromTheLastDrawInTheChosenLanguage()
    {
        LotteryLogic logic = App<LotteryLogic>();
        logic.AnalyzeResult();

        // The last sample draw: 390231, two-number 08 and 424, 125, 322, 038; 80 draws in all.
        string[] weak = "6791".SelectMany(tens => "8147".Select(ones => tens + "" + ones)).ToArray();
        // There are four tens digits by four units digits, with tens outermost: 68, 61, 64, 67, 78
        // and so on, 16 in all, one per Weak cell.
        Assert.Equal(weak, Strings(At("AnalysisPanel/Container1")));
        // Zeros at the end of the last year must not change the weak numbers.
        WithAFullLastYear(full =>
        {
            full.Find("App").GetComponent<LotteryLogic>().AnalyzeResult();
            Assert.Equal(weak, Strings(At("AnalysisPanel/Container1", full)));
        });
        // The expected text holds a literal \r\n, not Environment.NewLine.
        Assert.StartsWith("Weak Hundredth: 3, 2    Weak Tenth: 3, 0    Weak Ones: 1, 8, 5\r\n", logic.description.text);
        Assert.StartsWith("Weak Hundredth: 3, 2", logic.description1.text);

        App<PanelManager>().LanguageButtonClick(1);
        logic.AnalyzeResult();
        Assert.StartsWith("ดับหลักร้อย: 3, 2    ดับหลักสิบ: 3, 0    ดับหลักหน่วย: 1, 8, 5\r\n", logic.description.text);
        Assert.EndsWith("ไปตัดเลขชุดข้างล่าง", logic.description1.text);
    }

    [Fact]
    public void VolumeIsAdjustedSavedAndRestoredAndSoundsPlay()
    {
        LotteryLogic logic = App<LotteryLogic>();
        AudioSource source = App<AudioSource>();

        // AdjustVolume copies the slider's value into the App's AudioSource.
        logic.volumeSlider.value = 0.25f;
        logic.AdjustVolume();
        Assert.Equal(0.25f, source.volume);

        // SaveAndExit stores the volume, and a second scene played afterwards starts with its
        // slider at 0.25.
        logic.SaveAndExit();
        GameObject next = Player.Play();
        Assert.Equal(0.25f, next.transform.Find("App").GetComponent<LotteryLogic>().volumeSlider.value);

        logic.SetDefaultValue();
        // The default of 0 makes this check fail if SetDefaultValue stored nothing.
        Assert.Equal(1, PlayerPrefs.GetInt("first_time", 0));

        StringWriter log = new StringWriter();
        TextWriter error = Console.Error;
        // Debug.Log writes to Console.Error at the moment it is called, so swapping the writer
        // captures each PlayOneShot line; the writer is put back before the assertion.
        Console.SetError(log);
        logic.PlayClickSound();
        logic.PlayTabSound();
        Console.SetError(error);
        // Both sounds play at the volume set above, 0.25.
        Assert.Equal("Playing ClickSound at volume 0.25" + Environment.NewLine + "Playing TabSound at volume 0.25" + Environment.NewLine, log.ToString());
    }

    [Fact]
    public void PanelsOpenAndCloseAsTheirButtonsSay()
    {
        PanelManager panels = App<PanelManager>();
        Assert.True(Shown("LanguagePanel"));
        Assert.False(Shown("WarningPanel"));

        // Choosing a language leads to the warning, and agreeing to it opens the tab bar on the
        // statistic tab.
        panels.LanguageButtonClick(0);
        Assert.False(Shown("LanguagePanel"));
        Assert.True(Shown("WarningPanel"));
        panels.AgreeButtonClick();
        Assert.False(Shown("WarningPanel"));
        Assert.True(Shown("TabButtonPanel"));
        Assert.True(Shown("StatisticPanel"));

        string[] tabs = { "StatisticPanel", "ThreeNumbersCombinationPanel", "FormulasPanel", "DominantPairPanel" };
        Action[] clicks = { panels.StatisticButtonClick, panels.CombinationThreeButtonClick, panels.FormulasButtonCLick, panels.DominantPairButtonClick };
        for (int i = 0; i < tabs.Length; i++)
        {
            clicks[i]();
            // Of the four tabs, only the one just clicked is shown.
            Assert.Equal(tabs.Select((tab, j) => j == i), tabs.Select(Shown));
        }

        string[] dialogs = { "AboutUsPanel", "AboutUsPanel", "SettingsPanel", "AnalysisPanel" };
        Action[] opens = { panels.AboutUsButtonClick, panels.AboutUsButtonClick, panels.SettingsButtonClick, panels.AnalysisButtonClick };
        // About Us is closed once through PanelManager and once through LotteryLogic.GoBack.
        Action[] closes = { panels.GoBackButtonClick, App<LotteryLogic>().GoBack, panels.CloseSettingsPanel, panels.DisableAnalysisPanel };
        for (int i = 0; i < dialogs.Length; i++)
        {
            opens[i]();
            Assert.True(Shown(dialogs[i]));
            closes[i]();
            Assert.False(Shown(dialogs[i]));
        }
    }

    [Fact]
    public void QuittingAsksFirstAndThenQuits()
    {
        PanelManager panels = App<PanelManager>();
        int quits = 0;
        Action quit = () => quits++;
        // The handler counts each quit. The event is static, so the handler is removed at the end;
        // otherwise it would keep counting in later tests.
        Application.quitting += quit;

        panels.WarningButtonClick();
        Assert.True(Shown("WannaQuitPanel"));
        panels.CancelButtonClick();
        Assert.False(Shown("WannaQuitPanel"));
        // Cancel hides the dialog without quitting.
        Assert.Equal(0, quits);

        panels.WarningButtonClick();
        panels.QuitButtonClick();
        Assert.False(Shown("WannaQuitPanel"));
        App<LotteryLogic>().QuitGame();
        Application.quitting -= quit;
        // QuitButtonClick and QuitGame each quit once.
        Assert.Equal(2, quits);
    }

    [Fact]
    public void AdsUnlockThePairsOnceThenTheAnalysisEachTime()
    {
        PanelManager panels = App<PanelManager>();
        // With both requests shown, the first agreement answers the ad request and opens the
        // pairs, and the second answers the video and opens the analysis.
        panels.ShowAdRequest();
        panels.ShowVideoRequest();

        panels.AgreeToView();
        Assert.False(Shown("AdRequestPanel"));
        Assert.True(Shown("VideoAdRequestPanel"));
        Assert.True(Shown("DominantPairPanel"));
        Assert.False(Shown("AnalysisPanel"));

        panels.AgreeToView();
        Assert.False(Shown("VideoAdRequestPanel"));
        Assert.True(Shown("AnalysisPanel"));

        panels.DisableAnalysisPanel();
        panels.ShowAdRequest();
        panels.AgreeToView();
        // Once the pairs are unlocked, agreeing to a new ad request opens the analysis and leaves
        // the request shown.
        Assert.True(Shown("AdRequestPanel"));
        Assert.True(Shown("AnalysisPanel"));

        panels.ShowVideoRequest();
        // Disagreeing hides both requests.
        panels.DisagreeToView();
        Assert.False(Shown("AdRequestPanel"));
        Assert.False(Shown("VideoAdRequestPanel"));

        // The close-ad panel is shown by hand so that its close button can be checked.
        At("CloseAdPanel").gameObject.SetActive(true);
        panels.CloseAdButtonClick();
        Assert.False(Shown("CloseAdPanel"));
    }

    [Fact]
    public void LookUpsFindTheShippedAssetsAndNothingElse()
    {
        // Statistic ids run from 0 to 3, and each asset is found by its own id.
        Assert.All(Enumerable.Range(0, 4), id => Assert.Equal(id, LotteryItemDatabase.GetStatisticItem(id).statID));
        Assert.Equal(1, LotteryItemDatabase.GetItem(1).itemID);
        Assert.Equal(0, LotteryItemDatabase.GetDominantFormularItem(0).dominantFormularID);
        Assert.Equal(13, LotteryItemDatabase.GetDominantFormularItem(0).formularItem[0]);

        // Array.Find gives null when no asset matches, so ids beyond the shipped ones return null
        // rather than throwing.
        Assert.Null(LotteryItemDatabase.GetStatisticItem(4));
        Assert.Null(LotteryItemDatabase.GetItem(0));
        Assert.Null(LotteryItemDatabase.GetDominantFormularItem(1));
    }
}
