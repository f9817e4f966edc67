/*
 * Loads a lottery draw history from LotteryItemDatabase into parallel per-draw arrays on Start,
 * lays it out as rows of a Unity UI table, and scores six digit formulas against it. Start must
 * run before DisplayStat or RunningDominants, since both read those arrays and the two row
 * containers it looks up. RunningDominants derives five candidate digits per formula from each
 * draw and colours them in the next draw's row by which of that draw's last three digits they
 * match. It then writes per-formula hit rates into a summary row and shows the last draw's sets in
 * a header panel. DisplayStat fills the main table or 24-row pages of a second list, while
 * OnMouseDown and SetNumber split numbers typed on the on-screen keyboard into digit fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// The scene must match the names the code looks up. Table rows need children named Date, Winning
/// and 1ThreeNumbers to 6ThreeNumbers, each holding at least one, four and five Text children
/// respectively; a missing child throws when it is used.
/// </summary>
public class DominantNumbersFormulas : MonoBehaviour
{
    /// <summary>
    /// formulasPanel needs a Header child with the six ThreeNumbers groups. contentPanel and
    /// contentPairPanel each need a direct child named BG that holds the rows.
    /// </summary>
    [Header("Display Panels")]

    [SerializeField] public GameObject formulasPanel;
    [SerializeField] public GameObject contentPanel;
    [SerializeField] public GameObject contentPairPanel;

    [Header("Input Texts")]
    [SerializeField] public Text[] inputDisplay = new Text[6];

    [Header("Variables Index")]
    [SerializeField] public int testIndex1;
    [SerializeField] public int testIndex2;
    [SerializeField] public int testIndex3;
    [SerializeField] public int expectPercentage;

    /// <summary>
    /// Offsets for formula 1 in RunningDominants: firstResultIdx1 shifts outerLow and
    /// firstResultIdx2 shifts outerHigh.
    /// </summary>
    [Header("1st Index")]

    [SerializeField] public int firstResultIdx1;
    [SerializeField] public int firstResultIdx2;
    [SerializeField] public int firstResultIdx3;

    /// <summary>
    /// For formula 2, secondResultIdx1 shifts the low candidates, while secondResultIdx2 shifts and
    /// secondResultIdx3 scales the step of the high candidates.
    /// </summary>
    [Header("2nd Index")]

    [SerializeField] public int secondResultIdx1;
    [SerializeField] public int secondResultIdx2;
    [SerializeField] public int secondResultIdx3;

    /// <summary>
    /// Multipliers for formula 3, applied to winning1, two2 and the hundreds of the first back
    /// number in that order.
    /// </summary>
    [Header("3rd Index")]

    [SerializeField] public int thirdResultIdx1;
    [SerializeField] public int thirdResultIdx2;
    [SerializeField] public int thirdResultIdx3;

    /// <summary>
    /// Multipliers for formula 4, applied to winning5, two2 and the hundreds of the first front
    /// number.
    /// </summary>
    [Header("4th Index")]

    [SerializeField] public int fourthResultIdx1;
    [SerializeField] public int fourthResultIdx2;
    [SerializeField] public int fourthResultIdx3;

    /// <summary>
    /// Multipliers for formula 5, applied to winning3, winning5 and winning6; fifthResultIdx3 is
    /// also added once more as a plain term.
    /// </summary>
    [Header("5th Index")]

    [SerializeField] public int fifthResultIdx1;
    [SerializeField] public int fifthResultIdx2;
    [SerializeField] public int fifthResultIdx3;

    /// <summary>
    /// Multipliers for formula 6, applied to winning1, winning4 and winning6.
    /// </summary>
    [Header("6th Index")]

    [SerializeField] public int sixthResultIdx1;
    [SerializeField] public int sixthResultIdx2;
    [SerializeField] public int sixthResultIdx3;

    /// <summary>
    /// Latest keyboard text, passed by ref from OnMouseDown into SetNumber.
    /// </summary>
    string inputString = string.Empty;
    /// <summary>
    /// Starting text given to the keyboard when it opens; cleared once the keyboard reports done.
    /// </summary>
    string tmpString = string.Empty;

    /// <summary>
    /// Parallel per-draw arrays built once in Start, so index k in every array is the same draw.
    /// </summary>
    int[] dateArray;
    int[] monthArray;
    int[] winningNumberArray;
    int[] twoNumberArray;

    /// <summary>
    /// The first and second arrays hold the first and second front numbers; the third and fourth
    /// hold the first and second back numbers.
    /// </summary>
    int[] firstThreeNumberArray;
    int[] secondThreeNumberArray;
    int[] thirdThreeNumberArray;
    int[] fourthThreeNumberArray;

    /// <summary>
    /// Set only through SetYearID, SetFormulasID and SetFormulasType; each stays -1 until its
    /// setter is called.
    /// </summary>
    [SerializeField] public int yearID = -1;
    public int formulasID = -1;
    public int formulasTypeID = -1;

    public static int[] weakNumbers = new int[3];

    public static int[] dominantPairs;

    /// <summary>
    /// Place values of the number typed into slot 0, written by SetNumber.
    /// </summary>
    int hundredThousands;
    int tenThousands;
    int thousands;
    int hundreds;
    int tens;
    int ones;

    /// <summary>
    /// Tens and ones of the number typed into slot 1.
    /// </summary>
    int tenTwoNumbers;
    int oneTwoNumbers;

    /// <summary>
    /// Hundreds, tens and ones of slot 2; the three groups below come from slots 3, 4 and 5.
    /// </summary>
    int hundredFFNB;
    int tenFFNB;
    int oneFFNB;

    int hundredSFNB;
    int tenSFNB;
    int oneSFNB;

    int hundredFBNB;
    int tenFBNB;
    int oneFBNB;

    int hundredSBNB;
    int tenSBNB;
    int oneSBNB;

    int numberToCalculate;
    /// <summary>
    /// BG child of contentPanel. Row x shows draw x, and RunningDominants also uses row Length for
    /// its summary.
    /// </summary>
    Transform container;
    /// <summary>
    /// BG child of contentPairPanel, whose rows DisplayStat pages through 24 at a time.
    /// </summary>
    Transform dominantPairContainer;
    TouchScreenKeyboard keyboard;
    /// <summary>
    /// True while a keyboard opened by OnMouseDown has not yet reported done.
    /// </summary>
    bool isKeyboardOpen;
    /// <summary>
    /// Input slot the next keyboard text goes to, chosen by the argument of OnMouseDown.
    /// </summary>
    int displayField;

    /// <summary>
    /// Runs once when Unity starts the component. Entries from statistic records 0 to 3 are
    /// gathered in that order into eight parallel lists. Every stat array of a record is read at
    /// the same index as statWinningNumber, so each must be at least as long.
    /// </summary>
    public void Start()
    {
        List<int> dateList = new List<int>();
        List<int> monthList = new List<int>();
        List<int> winningNumberList = new List<int>();
        List<int> twoNumberList = new List<int>();

        List<int> firstFrontNumbersList = new List<int>();
        List<int> secondFrontNumbersList = new List<int>();
        List<int> firstBackNumbersList = new List<int>();
        List<int> secondBackNumbersList = new List<int>();

        // Transform.Find searches direct children only and returns null when no BG exists, which
        // then fails on first use in DisplayStat.
        container = contentPanel.transform.Find("BG");
        dominantPairContainer = contentPairPanel.transform.Find("BG");

        for (int y = 0; y < 4; y++)
        {
            Debug.Log(y);
            // A null record, or one whose statID differs from its position y, is skipped without
            // stopping the loop.
            LotteryStatistic st = LotteryItemDatabase.GetStatisticItem(y);
            if (st != null && st.statID == y)
            {
                // The first zero winning number marks the end of the history across all records.
                // The arrays are built at that point, and later entries and records are never read;
                // with no zero, they are built after the last record.
                for(int i = 0; i < st.statWinningNumber.Length; i++)
                {
                    if (st.statWinningNumber[i] != 0)
                    {
                        dateList.Add(st.statDate[i]);
                        monthList.Add(st.statMonth[i]);
                        winningNumberList.Add(st.statWinningNumber[i]);
                        twoNumberList.Add(st.statTwoNumber[i]);
                        firstFrontNumbersList.Add(st.statFirstFrontNumber[i]);
                        secondFrontNumbersList.Add(st.statSecondFrontNumber[i]);
                        firstBackNumbersList.Add(st.statFirstBackNumber[i]);
                        secondBackNumbersList.Add(st.statSecondBackNumber[i]);
                    }
                    else if (st.statWinningNumber[i] == 0)
                    {
                        dateArray = dateList.ToArray();
                        monthArray = monthList.ToArray();
                        winningNumberArray = winningNumberList.ToArray();
                        twoNumberArray = twoNumberList.ToArray();
                        firstThreeNumberArray = firstFrontNumbersList.ToArray();
                        secondThreeNumberArray = secondFrontNumbersList.ToArray();
                        thirdThreeNumberArray = firstBackNumbersList.ToArray();
                        fourthThreeNumberArray = secondBackNumbersList.ToArray();
                        // Fills the main table as soon as the history is loaded.
                        DisplayStat(0);
                        Debug.Log("Winning number count...." + winningNumberArray.Length);
                        return;
                    }
                }
            }
        }        
        // With no zero entry, the history ends with the last record.
        dateArray = dateList.ToArray();
        monthArray = monthList.ToArray();
        winningNumberArray = winningNumberList.ToArray();
        twoNumberArray = twoNumberList.ToArray();
        firstThreeNumberArray = firstFrontNumbersList.ToArray();
        secondThreeNumberArray = secondFrontNumbersList.ToArray();
        thirdThreeNumberArray = firstBackNumbersList.ToArray();
        fourthThreeNumberArray = secondBackNumbersList.ToArray();
        DisplayStat(0);
    }

    /// <summary>
    /// displayType 0 fills the main table. Types 1 to 4 show a page of the pair list starting at
    /// draw 0, 24, 48 or 72. Any other value only hides the pair rows.
    /// </summary>
    public void DisplayStat(int displayType)
    {
        // Hides every pair row first, so a shorter page leaves no rows from an earlier page
        // visible, and type 0 leaves the whole pair list hidden.
        for (int i = 0; i < dominantPairContainer.childCount; i++)
        {
            Transform children = dominantPairContainer.GetChild(i);
            children.gameObject.SetActive(false);
        }

        if (displayType == 0)
        {
            // One row per draw: GetChild throws when the container has fewer children than draws.
            // Rows are switched on here but never switched off.
            for (int x = 0; x < dateArray.Length; x++)
            {
                // Row x belongs to draw x, the same row RunningDominants colours with the sets
                // computed from draw x - 1.
                Transform children = container.GetChild(x);
                children.gameObject.SetActive(true);

                Transform dateObj = children.Find("Date");
                Text dateValue = dateObj.GetChild(0).GetComponent<Text>();

                Transform winningObj = children.Find("Winning");
                Text[] winningValue = new Text[]
                {
                    winningObj.GetChild(0).GetComponent<Text>(),
                    winningObj.GetChild(1).GetComponent<Text>(),
                    winningObj.GetChild(2).GetComponent<Text>(),
                    winningObj.GetChild(3).GetComponent<Text>(),
                };

                Transform oneThreeObj = children.Find("1ThreeNumbers");
                Text[] oneThreeValue = new Text[]
                {
                oneThreeObj.GetChild(0).GetComponent<Text>(),
                oneThreeObj.GetChild(1).GetComponent<Text>(),
                oneThreeObj.GetChild(2).GetComponent<Text>(),
                oneThreeObj.GetChild(3).GetComponent<Text>(),
                oneThreeObj.GetChild(4).GetComponent<Text>(),
                };

                Transform twoThreeObj = children.Find("2ThreeNumbers");
                Text[] twoThreeValue = new Text[]
                {
                twoThreeObj.GetChild(0).GetComponent<Text>(),
                twoThreeObj.GetChild(1).GetComponent<Text>(),
                twoThreeObj.GetChild(2).GetComponent<Text>(),
                twoThreeObj.GetChild(3).GetComponent<Text>(),
                twoThreeObj.GetChild(4).GetComponent<Text>(),
                };

                Transform thirdThreeObj = children.Find("3ThreeNumbers");
                Text[] thirdThreeValue = new Text[]
                {
                thirdThreeObj.GetChild(0).GetComponent<Text>(),
                thirdThreeObj.GetChild(1).GetComponent<Text>(),
                thirdThreeObj.GetChild(2).GetComponent<Text>(),
                thirdThreeObj.GetChild(3).GetComponent<Text>(),
                thirdThreeObj.GetChild(4).GetComponent<Text>(),
                };

                Transform fourthThreeObj = children.Find("4ThreeNumbers");
                Text[] fourthThreeValue = new Text[]
                {
                fourthThreeObj.GetChild(0).GetComponent<Text>(),
                fourthThreeObj.GetChild(1).GetComponent<Text>(),
                fourthThreeObj.GetChild(2).GetComponent<Text>(),
                fourthThreeObj.GetChild(3).GetComponent<Text>(),
                fourthThreeObj.GetChild(4).GetComponent<Text>(),
                };

                Transform fifthThreeObj = children.Find("5ThreeNumbers");
                Text[] fifthThreeValue = new Text[]
                {
                fifthThreeObj.GetChild(0).GetComponent<Text>(),
                fifthThreeObj.GetChild(1).GetComponent<Text>(),
                fifthThreeObj.GetChild(2).GetComponent<Text>(),
                fifthThreeObj.GetChild(3).GetComponent<Text>(),
                fifthThreeObj.GetChild(4).GetComponent<Text>(),
                };

                Transform sixthThreeObj = children.Find("6ThreeNumbers");
                Text[] sixthThreeValue = new Text[]
                {
                sixthThreeObj.GetChild(0).GetComponent<Text>(),
                sixthThreeObj.GetChild(1).GetComponent<Text>(),
                sixthThreeObj.GetChild(2).GetComponent<Text>(),
                sixthThreeObj.GetChild(3).GetComponent<Text>(),
                sixthThreeObj.GetChild(4).GetComponent<Text>(),
                };

                // Only the last three digits of the winning number are shown: 123456 gives 4, 5
                // and 6.
                int hundredsDigit = (winningNumberArray[x] % 1000) / 100;
                int tensDigit = (winningNumberArray[x] % 100) / 10;
                int onesDigit = (winningNumberArray[x] % 10);

                winningValue[0].text = hundredsDigit.ToString("D1");
                winningValue[1].text = tensDigit.ToString("D1");
                winningValue[2].text = onesDigit.ToString("D1");

                // Two-digit format pads with a zero, so a two-number of 7 shows as 07.
                winningValue[3].text = twoNumberArray[x].ToString("D2");

                // Day then month with no padding: day 1 of month 3 shows as 1/3.
                dateValue.text = string.Format("{0}/{1}", dateArray[x], monthArray[x]);
                if (dateArray[x] != 0 && monthArray[x] != 0)
                {
                    // Row 0 has no earlier draw to take formula sets from, so its thirty formula
                    // cells get dashes. This runs only when its day and month are both non-zero.
                    if (x == 0)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            oneThreeValue[j].text = "-";
                            twoThreeValue[j].text = "-";
                            thirdThreeValue[j].text = "-";
                            fourthThreeValue[j].text = "-";
                            fifthThreeValue[j].text = "-";
                            sixthThreeValue[j].text = "-";
                        }

                        winningValue[0].text = hundredsDigit.ToString("D1");
                        winningValue[1].text = tensDigit.ToString("D1");
                        winningValue[2].text = onesDigit.ToString("D1");

                        winningValue[3].text = twoNumberArray[x].ToString("D2");

                        dateValue.text = string.Format("{0}/{1}", dateArray[x], monthArray[x]);
                    }
                }
            }
        }
        else if (displayType == 1)
        {
            // Page 1 shows draws 0 to 23 in rows 0 to 23, so it needs at least 24 draws and 24
            // pair rows.
            for (int x = 0; x < 24; x++)
            {
                Transform children = dominantPairContainer.GetChild(x);
                children.gameObject.SetActive(true);
                // Date and last three digits go into the first Text of the child named Image (2):
                // draw 123456 on 1/3 shows 1/3 - 456.
                Transform secondPanel = children.Find("Image (2)");
                Text secondPairValue = secondPanel.GetChild(0).GetComponent<Text>();
                secondPairValue.text = string.Format("{0}/{1} - {2}", dateArray[x], monthArray[x], (winningNumberArray[x] % 1000).ToString("D3"));

                if (x == 0)
                {
                    // Only the first row of a page gets - - in the first Text of every child after
                    // index 0.
                    for (int i = 1; i < children.childCount; i++)
                    {
                        children.GetChild(i).GetChild(0).GetComponent<Text>().text = "- -";
                    }
                }
            }
        }
        else if (displayType == 2)
        {
            // Page 2 shows draws 24 to 47, so the arrays need at least 48 entries.
            for (int x = 0; x < 24; x++)
            {
                Transform children = dominantPairContainer.GetChild(x);
                children.gameObject.SetActive(true);
                Transform secondPanel = children.Find("Image (2)");
                Text secondPairValue = secondPanel.GetChild(0).GetComponent<Text>();
                secondPairValue.text = string.Format("{0}/{1} - {2}", dateArray[x + 24], monthArray[x + 24], (winningNumberArray[x + 24] % 1000).ToString("D3"));

                if (x == 0)
                {
                    for (int i = 1; i < children.childCount; i++)
                    {
                        children.GetChild(i).GetChild(0).GetComponent<Text>().text = "- -";
                    }
                }
            }
        }
        else if (displayType == 3)
        {
            // Page 3 shows draws 48 to 71, so the arrays need at least 72 entries.
            for (int x = 0; x < 24; x++)
            {
                Transform children = dominantPairContainer.GetChild(x);
                children.gameObject.SetActive(true);
                Transform secondPanel = children.Find("Image (2)");
                Text secondPairValue = secondPanel.GetChild(0).GetComponent<Text>();
                secondPairValue.text = string.Format("{0}/{1} - {2}", dateArray[x + 48], monthArray[x + 48], (winningNumberArray[x + 48] % 1000).ToString("D3"));

                if (x == 0)
                {
                    for (int i = 1; i < children.childCount; i++)
                    {
                        children.GetChild(i).GetChild(0).GetComponent<Text>().text = "- -";
                    }
                }
            }
        }
        else if (displayType == 4)
        {
            // The last page shows whatever follows draw 71. With 90 draws it fills rows 0 to 17
            // from draws 72 to 89; with 72 or fewer the loop does not run.
            for (int x = 0; x < winningNumberArray.Length - 72; x++)
            {
                Transform children = dominantPairContainer.GetChild(x);
                children.gameObject.SetActive(true);
                Transform secondPanel = children.Find("Image (2)");
                Text secondPairValue = secondPanel.GetChild(0).GetComponent<Text>();
                secondPairValue.text = string.Format("{0}/{1} - {2}", dateArray[x + 72], monthArray[x + 72], (winningNumberArray[x + 72] % 1000).ToString("D3"));

                if (x == 0)
                {
                    for (int i = 1; i < children.childCount; i++)
                    {
                        children.GetChild(i).GetChild(0).GetComponent<Text>().text = "- -";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each call polls the keyboard once. The first call opens it, later calls copy its current
    /// text, and once it reports done the text is kept and the next call opens a fresh keyboard.
    /// SetNumber runs on every call, so typed text only reaches the slot when this is called again.
    /// </summary>
    public void OnMouseDown(int i)
    {
        displayField = i;

        if (!isKeyboardOpen)
        {
            // Opens the platform's on-screen keyboard with tmpString as its starting text.
            keyboard = TouchScreenKeyboard.Open(tmpString, TouchScreenKeyboardType.Default);
            isKeyboardOpen = true;
        }
        // Resets the open flag, so the next call opens a new keyboard rather than reading this
        // finished one.
        if (keyboard.done == true)
        {
            inputString = keyboard.text;
            tmpString = string.Empty;
            isKeyboardOpen = false;
        }
        else
        {
            inputString = keyboard.text;
        }
        SetNumber(ref inputString);
    }

    /// <summary>
    /// Updates the chosen input box, then splits its number into digits. Empty text, as when the
    /// keyboard has just opened, leaves the digits as they are; int.Parse throws on non-numeric text.
    /// </summary>
    public void SetNumber(ref string str)
    {
        inputDisplay[displayField].text = str;
        if (str == string.Empty)
        {
            return;
        }

        // Slot 0 splits into six place values: 123456 gives 1, 2, 3, 4, 5, 6. A seven-digit value
        // such as 1234567 leaves 12 in hundredThousands. Leading zeros are dropped by int.Parse,
        // so 012345 gives 0 then 1 to 5.
        if (displayField == 0)
        {
            hundredThousands = int.Parse(inputDisplay[displayField].text) / 100000;
            tenThousands = (int.Parse(inputDisplay[displayField].text) % 100000) / 10000;
            thousands = (int.Parse(inputDisplay[displayField].text) % 10000) / 1000;
            hundreds = (int.Parse(inputDisplay[displayField].text) % 1000) / 100;
            tens = (int.Parse(inputDisplay[displayField].text) % 100) / 10;
            ones = (int.Parse(inputDisplay[displayField].text) % 10);
        }
        // Slot 1 keeps only the last two digits: 57 gives 5 and 7, and 123 gives 2 and 3.
        if (displayField == 1)
        {
            tenTwoNumbers = (int.Parse(inputDisplay[displayField].text) % 100) / 10;
            oneTwoNumbers = (int.Parse(inputDisplay[displayField].text) % 10);
        }
        // Slots 2 to 5 keep the last three digits the same way: 789 gives 7, 8 and 9. A negative
        // number gives negative digits, because C# % keeps the sign of the left operand.
        if (displayField == 2)
        {
            hundredFFNB = (int.Parse(inputDisplay[displayField].text) % 1000) / 100;
            tenFFNB = (int.Parse(inputDisplay[displayField].text) % 100) / 10;
            oneFFNB = (int.Parse(inputDisplay[displayField].text) % 10);
        }
        if (displayField == 3)
        {
            hundredSFNB = (int.Parse(inputDisplay[displayField].text) % 1000) / 100;
            tenSFNB = (int.Parse(inputDisplay[displayField].text) % 100) / 10;
            oneSFNB = (int.Parse(inputDisplay[displayField].text) % 10);
        }
        if (displayField == 4)
        {
            hundredFBNB = (int.Parse(inputDisplay[displayField].text) % 1000) / 100;
            tenFBNB = (int.Parse(inputDisplay[displayField].text) % 100) / 10;
            oneFBNB = (int.Parse(inputDisplay[displayField].text) % 10);
        }
        if (displayField == 5)
        {
            hundredSBNB = (int.Parse(inputDisplay[displayField].text) % 1000) / 100;
            tenSBNB = (int.Parse(inputDisplay[displayField].text) % 100) / 10;
            oneSBNB = (int.Parse(inputDisplay[displayField].text) % 10);
        }
    }

    /// <summary>
    /// Stores the id as given, with no range check.
    /// </summary>
    public void SetYearID(int id)
    {
        yearID = id;
    }

    /// <summary>
    /// Stores the id as given, with no range check.
    /// </summary>
    public void SetFormulasID(int id)
    {
        formulasID = id;
    }

    /// <summary>
    /// Stores the id as given, with no range check.
    /// </summary>
    public void SetFormulasType(int id)
    {
        formulasTypeID = id;
    }

    #region Dominant pairs
    /// <summary>
    /// Needs Start to have run first. For each draw i it builds six sets of five candidate digits
    /// from draw i's digits and the inspector offsets, then checks them against draw i + 1 in row i
    /// + 1.
    /// </summary>
    public void RunningDominants()
    {
        Debug.Log("Running dominants.......");

        // Counters are named one lower than their formula, so totalZeroCount counts formula 1 and
        // totalFiveCount counts formula 6. Each counts draws, not digits.
        int totalZeroCount = 0;
        int totalOneCount = 0;
        int totalTwoCount = 0;
        int totalThreeCount = 0;
        int totalFourCount = 0;
        int totalFiveCount = 0;

        for (int i = 0; i < winningNumberArray.Length; i++)
        {
            // Row i + 1 holds the sets made from draw i, the same row DisplayStat uses for draw i
            // + 1. Row Length takes the summary, so the container needs one more row than there
            // are draws.
            Transform children = container.GetChild(i + 1);

            // Per-draw flags that let each formula's counter rise at most once per draw.
            bool firstTick = false;
            bool secondTick = false;
            bool thirdTick = false;
            bool fourthTick = false;
            bool fifthTick = false;
            bool sixthTick = false;

            // Digit places of the six-digit winning number. For example, 123456 gives winning1 = 1,
            // winning2 = 2 and so on to winning6 = 6.
            int winning1 = winningNumberArray[i] / 100000;
            int winning2 = (winningNumberArray[i] % 100000) / 10000;
            int winning3 = (winningNumberArray[i] % 10000) / 1000;
            int winning4 = (winningNumberArray[i] % 1000) / 100;
            int winning5 = (winningNumberArray[i] % 100) / 10;
            int winning6 = (winningNumberArray[i] % 10);

            // Tens and ones of the two-digit number: 57 gives 5 and 7.
            int two1 = twoNumberArray[i] / 10;
            int two2 = twoNumberArray[i] % 10;

            // Each three-digit value splits into hundreds, tens and ones: 789 gives 7, 8 and 9.
            int first1 = firstThreeNumberArray[i] / 100;
            int first2 = (firstThreeNumberArray[i] % 100) / 10;
            int first3 = firstThreeNumberArray[i] % 10;

            int second1 = secondThreeNumberArray[i] / 100;
            int second2 = (secondThreeNumberArray[i] % 100) / 10;
            int second3 = secondThreeNumberArray[i] % 10;

            int third1 = thirdThreeNumberArray[i] / 100;
            int third2 = (thirdThreeNumberArray[i] % 100) / 10;
            int third3 = thirdThreeNumberArray[i] % 10;

            int fourth1 = fourthThreeNumberArray[i] / 100;
            int fourth2 = (fourthThreeNumberArray[i] % 100) / 10;
            int fourth3 = fourthThreeNumberArray[i] % 10;

            // First formulas
            int centre = (winning4 + winning5 + (winning5 + winning6)) % 10;
            // For 123456, centre is (4 + 5 + 5 + 6) % 10 = 0. Adding 10 before the shift keeps
            // belowCentre in 0 to 9, so centre 0 gives belowCentre 9 and aboveCentre 1.
            int belowCentre = ((centre + 10 - 1) % 10);
            int aboveCentre = ((centre + 10 + 1) % 10);
            // outerLow and outerHigh move further out by the inspector offsets. With offsets 9 and
            // 1, the set for 123456 is 8, 9, 0, 1, 2. A negative offset can leave a negative
            // value, since C# % keeps the sign.
            int outerLow = ((belowCentre + firstResultIdx1) % 10);
            int outerHigh = ((aboveCentre + firstResultIdx2) % 10);
            int[] threeNumberAnswerOne = { outerLow, belowCentre, centre, aboveCentre, outerHigh }; // 3ตัวชุดที่ 1

            // Second formulas
            int lowDigitsSum = (winning4 + winning5 + (winning5 + winning6)) % 10;
            // lowDigitsSum equals the first formula's centre. highDigitsSum applies the same sum
            // to the first three digits: 1 + 2 + 2 + 3 = 8 for 123456.
            int highDigitsSum = (winning1 + winning2 + (winning2 + winning3)) % 10;

            List<int> secondFormulaList = new List<int>();

            // Adds low and high candidates in turn, skipping repeats, so the list holds distinct
            // digits in first-seen order. lowCandidate covers ten consecutive sums over j, which
            // gives ten different remainders, so five entries always exist.
            for (int j = 0; j < 10; j++)
            {
                int lowCandidate = ((lowDigitsSum + j + secondResultIdx1) % 10);
                // With offsets 0, 0 and 1 and draw 123456, j = 0 adds 0 and 8, j = 1 adds 1 and 9,
                // and j = 2 adds 2 and skips 0, giving 0, 8, 1, 9, 2. A zero secondResultIdx3
                // fixes every highCandidate at highDigitsSum.
                int highCandidate = ((highDigitsSum + (j + secondResultIdx2) * secondResultIdx3) % 10);

                if (!secondFormulaList.Contains(lowCandidate))
                {
                    secondFormulaList.Add(lowCandidate);
                }
                if (!secondFormulaList.Contains(highCandidate))
                {
                    secondFormulaList.Add(highCandidate);
                }
            }
            int[] secondFormulaAnswer = secondFormulaList.ToArray();
            // Only the first five distinct digits are kept; later ones are dropped.
            int[] threeNumberAnswerTwo = { secondFormulaAnswer[0], secondFormulaAnswer[1], secondFormulaAnswer[2], secondFormulaAnswer[3], secondFormulaAnswer[4] }; // 3ตัวชุดที่ 2

            // Third formulas
            int thirdSum = winning1 * thirdResultIdx1 + winning1 + winning1 + two2 * thirdResultIdx2 + two2 + third1 * thirdResultIdx3 + third3 + fourth1 + fourth3;
            int thirdPlus8 = (thirdSum + 8) % 10;
            int thirdPlus7 = (thirdSum + 7) % 10;
            int thirdPlus6 = (thirdSum + 6) % 10;
            int thirdPlus4 = (thirdSum + 4) % 10;
            int thirdPlus5 = (thirdSum + 5) % 10;
            int[] threeNumberAnswerThree = { thirdPlus4, thirdPlus7, thirdPlus8, thirdPlus6, thirdPlus5 }; // 3ตัวชุดที่ 3

            // Fourth formulas
            int fourthSum = winning5 * fourthResultIdx1 + two2 * fourthResultIdx2 + first1 * fourthResultIdx3 + second1 + second2 + second2 + fourth1 + fourth3;
            int fourthPlus0 = fourthSum % 10;
            int fourthPlus1 = (fourthSum + 1) % 10;
            int fourthPlus3 = (fourthSum + 3) % 10;
            int fourthPlus4 = (fourthSum + 4) % 10;
            int fourthPlus5 = (fourthSum + 5) % 10;
            int[] threeNumberAnswerFour = { fourthPlus4, fourthPlus1, fourthPlus0, fourthPlus3, fourthPlus5 }; // 3ตัวชุดที่ 4

            // Fifth formulas
            int fifthSum = winning3 * fifthResultIdx1 + winning5 * fifthResultIdx2 + winning6 * fifthResultIdx3 + first1 + first1 + first3 + first3 + first3 + fifthResultIdx3;
            int fifthPlus5 = (fifthSum + 5) % 10;
            int fifthPlus2 = (fifthSum + 2) % 10;
            int fifthPlus3 = (fifthSum + 3) % 10;
            int fifthPlus4 = (fifthSum + 4) % 10;
            int fifthPlus7 = (fifthSum + 7) % 10;
            int[] threeNumberAnswerFive = { fifthPlus4, fifthPlus2, fifthPlus5, fifthPlus3, fifthPlus7 }; // 3ตัวชุดที่ 5

            // Sixth formulas
            int sixthSum = winning1 * sixthResultIdx1 + winning4 * sixthResultIdx2 + winning6 * sixthResultIdx3 + first2 + first3 + first3 + third1 + third3;
            int sixthPlus0 = sixthSum % 10;
            int sixthPlus1 = (sixthSum + 1) % 10;
            int sixthPlus3 = (sixthSum + 3) % 10;
            int sixthPlus4 = (sixthSum + 4) % 10;
            int sixthPlus5 = (sixthSum + 5) % 10;
            int[] threeNumberAnswerSix = { sixthPlus4, sixthPlus1, sixthPlus0, sixthPlus3, sixthPlus5 }; // 3ตัวชุดที่ 6

            // The last draw has no following draw to check, so scoring and colouring run only for
            // earlier draws.
            if (i != winningNumberArray.Length - 1)
            {
                GameObject imgOne = children.transform.Find("Image (1)").gameObject;
                GameObject imgTwo = children.transform.Find("Image").gameObject;

                // Each group's first five Text children line up with the five entries of the
                // matching answer array.
                Transform oneThreeObj = children.Find("1ThreeNumbers");
                Text[] oneThreeValue = new Text[]{
                    oneThreeObj.GetChild(0).GetComponent<Text>(),
                    oneThreeObj.GetChild(1).GetComponent<Text>(),
                    oneThreeObj.GetChild(2).GetComponent<Text>(),
                    oneThreeObj.GetChild(3).GetComponent<Text>(),
                    oneThreeObj.GetChild(4).GetComponent<Text>()
                };

                Transform twoThreeObj = children.Find("2ThreeNumbers");
                Text[] twoThreeValue = new Text[]{
                    twoThreeObj.GetChild(0).GetComponent<Text>(),
                    twoThreeObj.GetChild(1).GetComponent<Text>(),
                    twoThreeObj.GetChild(2).GetComponent<Text>(),
                    twoThreeObj.GetChild(3).GetComponent<Text>(),
                    twoThreeObj.GetChild(4).GetComponent<Text>()
                };

                Transform thirdThreeObj = children.Find("3ThreeNumbers");
                Text[] thirdThreeValue = new Text[]{
                    thirdThreeObj.GetChild(0).GetComponent<Text>(),
                    thirdThreeObj.GetChild(1).GetComponent<Text>(),
                    thirdThreeObj.GetChild(2).GetComponent<Text>(),
                    thirdThreeObj.GetChild(3).GetComponent<Text>(),
                    thirdThreeObj.GetChild(4).GetComponent<Text>()
                };

                Transform fourthThreeObj = children.Find("4ThreeNumbers");
                Text[] fourthThreeValue = new Text[]{
                    fourthThreeObj.GetChild(0).GetComponent<Text>(),
                    fourthThreeObj.GetChild(1).GetComponent<Text>(),
                    fourthThreeObj.GetChild(2).GetComponent<Text>(),
                    fourthThreeObj.GetChild(3).GetComponent<Text>(),
                    fourthThreeObj.GetChild(4).GetComponent<Text>()
                };

                Transform fifthThreeObj = children.Find("5ThreeNumbers");
                Text[] fifthThreeValue = new Text[]{
                    fifthThreeObj.GetChild(0).GetComponent<Text>(),
                    fifthThreeObj.GetChild(1).GetComponent<Text>(),
                    fifthThreeObj.GetChild(2).GetComponent<Text>(),
                    fifthThreeObj.GetChild(3).GetComponent<Text>(),
                    fifthThreeObj.GetChild(4).GetComponent<Text>()
                };

                Transform sixthThreeObj = children.Find("6ThreeNumbers");
                Text[] sixthThreeValue = new Text[]{
                    sixthThreeObj.GetChild(0).GetComponent<Text>(),
                    sixthThreeObj.GetChild(1).GetComponent<Text>(),
                    sixthThreeObj.GetChild(2).GetComponent<Text>(),
                    sixthThreeObj.GetChild(3).GetComponent<Text>(),
                    sixthThreeObj.GetChild(4).GetComponent<Text>()
                };

                int tomorrowThreeNumbers1 = (winningNumberArray[i + 1] % 1000) / 100; // หลักร้อย
                int tomorrowThreeNumbers2 = (winningNumberArray[i + 1] % 100) / 10;   // หลักสิบ
                int tomorrowThreeNumbers3 = (winningNumberArray[i + 1] % 10);         // หลักหน่วย

                // Formulas are judged against these three digits of draw i + 1: 654321 gives 3, 2
                // and 1.
                int[] tomorrowTreeNumbers = { tomorrowThreeNumbers1, tomorrowThreeNumbers2, tomorrowThreeNumbers3 };

                // Each pass n takes one target digit. For formulas 1 and 2 a matching cell turns
                // red for the hundreds, magenta for the tens and blue for the ones. A cell
                // matching several digits ends with the colour of the last one, the lowest place.
                for (int n = 0; n < tomorrowTreeNumbers.Length; n++)
                {
                    for (int j = 0; j < threeNumberAnswerOne.Length; j++)
                    {
                        if (tomorrowTreeNumbers[n] == threeNumberAnswerOne[j])
                        {
                            if (n == 0)
                            {
                                oneThreeValue[j].color = Color.red;
                            }
                            if (n == 1)
                            {
                                oneThreeValue[j].color = Color.magenta;
                            }
                            if (n == 2)
                            {
                                oneThreeValue[j].color = Color.blue;
                            }
                            oneThreeValue[j].text = threeNumberAnswerOne[j].ToString("D1");

                            // Counts the draw once for formula 1, whichever digit or cell matched
                            // first.
                            if (!firstTick)
                            {
                                totalZeroCount += 1;
                                firstTick = true;
                            }
                        }
                        else if (tomorrowTreeNumbers[n] != threeNumberAnswerOne[j])
                        {
                            // Only the first pass resets unmatched cells to black, so later passes
                            // leave earlier match colours in place.
                            if (n == 0)
                            {
                                oneThreeValue[j].color = Color.black;
                            }
                            oneThreeValue[j].text = threeNumberAnswerOne[j].ToString("D1");
                        }
                    }

                    for (int j = 0; j < threeNumberAnswerTwo.Length; j++)
                    {
                        if (tomorrowTreeNumbers[n] == threeNumberAnswerTwo[j])
                        {
                            if (n == 0)
                            {
                                twoThreeValue[j].color = Color.red;
                            }
                            if (n == 1)
                            {
                                twoThreeValue[j].color = Color.magenta;
                            }
                            if (n == 2)
                            {
                                twoThreeValue[j].color = Color.blue;
                            }
                            twoThreeValue[j].text = threeNumberAnswerTwo[j].ToString("D1");

                            if (!secondTick)
                            {
                                totalOneCount += 1;
                                secondTick = true;
                            }
                        }
                        else if (tomorrowTreeNumbers[n] != threeNumberAnswerTwo[j])
                        {
                            if (n == 0)
                            {
                                twoThreeValue[j].color = Color.black;
                            }
                            twoThreeValue[j].text = threeNumberAnswerTwo[j].ToString("D1");
                        }
                    }

                    // Formulas 3 and 4 are scored against the tens digit only, marked in magenta.
                    for (int j = 0; j < threeNumberAnswerThree.Length; j++)
                    {
                        if (tomorrowTreeNumbers[1] == threeNumberAnswerThree[j])
                        {
                            thirdThreeValue[j].color = Color.magenta;
                            thirdThreeValue[j].text = threeNumberAnswerThree[j].ToString("D1");

                            if (!thirdTick)
                            {
                                totalTwoCount += 1;
                                thirdTick = true;
                            }
                        }
                        else if (tomorrowTreeNumbers[n] != threeNumberAnswerThree[j])
                        {
                            thirdThreeValue[j].color = Color.black;
                            thirdThreeValue[j].text = threeNumberAnswerThree[j].ToString("D1");
                        }
                    }

                    for (int j = 0; j < threeNumberAnswerFour.Length; j++)
                    {
                        if (tomorrowTreeNumbers[1] == threeNumberAnswerFour[j])
                        {
                            fourthThreeValue[j].color = Color.magenta;
                            fourthThreeValue[j].text = threeNumberAnswerFour[j].ToString("D1");

                            if (!fourthTick)
                            {
                                totalThreeCount += 1;
                                fourthTick = true;
                            }
                        }
                        else if (tomorrowTreeNumbers[n] != threeNumberAnswerFour[j])
                        {
                            fourthThreeValue[j].color = Color.black;
                            fourthThreeValue[j].text = threeNumberAnswerFour[j].ToString("D1");
                        }
                    }

                    // Formulas 5 and 6 are scored against the ones digit only, marked in blue.
                    for (int j = 0; j < threeNumberAnswerFive.Length; j++)
                    {
                        if (tomorrowTreeNumbers[2] == threeNumberAnswerFive[j])
                        {
                            fifthThreeValue[j].color = Color.blue;
                            fifthThreeValue[j].text = threeNumberAnswerFive[j].ToString("D1");

                            if (!fifthTick)
                            {
                                totalFourCount += 1;
                                fifthTick = true;
                            }
                        }
                        else if (tomorrowTreeNumbers[n] != threeNumberAnswerFive[j])
                        {
                            fifthThreeValue[j].color = Color.black;
                            fifthThreeValue[j].text = threeNumberAnswerFive[j].ToString("D1");
                        }
                    }

                    for (int j = 0; j < threeNumberAnswerSix.Length; j++)
                    {
                        if (tomorrowTreeNumbers[2] == threeNumberAnswerSix[j])
                        {
                            sixthThreeValue[j].color = Color.blue;
                            sixthThreeValue[j].text = threeNumberAnswerSix[j].ToString("D1");

                            if (!sixthTick)
                            {
                                totalFiveCount += 1;
                                sixthTick = true;
                            }
                        }
                        else if (tomorrowTreeNumbers[n] != threeNumberAnswerSix[j])
                        {
                            sixthThreeValue[j].color = Color.black;
                            sixthThreeValue[j].text = threeNumberAnswerSix[j].ToString("D1");
                        }
                    }
                }
            }

            // For the last draw there is nothing to score, so its six sets are shown in red in the
            // Header of formulasPanel.
            if (i == winningNumberArray.Length - 1)
            {
                Transform reportObj = formulasPanel.transform.Find("Header");

                Transform oneReportPanelObj = reportObj.Find("1ThreeNumbers");
                Text[] oneReportPanelValue = new Text[]{
                            oneReportPanelObj.GetChild(0).GetComponent<Text>(),
                            oneReportPanelObj.GetChild(1).GetComponent<Text>(),
                            oneReportPanelObj.GetChild(2).GetComponent<Text>(),
                            oneReportPanelObj.GetChild(3).GetComponent<Text>(),
                            oneReportPanelObj.GetChild(4).GetComponent<Text>()
                        };

                Transform twoReportPanelObj = reportObj.Find("2ThreeNumbers");
                Text[] twoReportPanelValue = new Text[]{
                            twoReportPanelObj.GetChild(0).GetComponent<Text>(),
                            twoReportPanelObj.GetChild(1).GetComponent<Text>(),
                            twoReportPanelObj.GetChild(2).GetComponent<Text>(),
                            twoReportPanelObj.GetChild(3).GetComponent<Text>(),
                            twoReportPanelObj.GetChild(4).GetComponent<Text>()
                        };

                Transform thirdReportPanelObj = reportObj.Find("3ThreeNumbers");
                Text[] thirdReportPanelValue = new Text[]{
                            thirdReportPanelObj.GetChild(0).GetComponent<Text>(),
                            thirdReportPanelObj.GetChild(1).GetComponent<Text>(),
                            thirdReportPanelObj.GetChild(2).GetComponent<Text>(),
                            thirdReportPanelObj.GetChild(3).GetComponent<Text>(),
                            thirdReportPanelObj.GetChild(4).GetComponent<Text>()
                        };

                Transform fourthReportPanelObj = reportObj.Find("4ThreeNumbers");
                Text[] fourthReportPanelValue = new Text[]{
                            fourthReportPanelObj.GetChild(0).GetComponent<Text>(),
                            fourthReportPanelObj.GetChild(1).GetComponent<Text>(),
                            fourthReportPanelObj.GetChild(2).GetComponent<Text>(),
                            fourthReportPanelObj.GetChild(3).GetComponent<Text>(),
                            fourthReportPanelObj.GetChild(4).GetComponent<Text>()
                        };

                Transform fifthReportPanelObj = reportObj.Find("5ThreeNumbers");
                Text[] fifthReportPanelValue = new Text[]{
                            fifthReportPanelObj.GetChild(0).GetComponent<Text>(),
                            fifthReportPanelObj.GetChild(1).GetComponent<Text>(),
                            fifthReportPanelObj.GetChild(2).GetComponent<Text>(),
                            fifthReportPanelObj.GetChild(3).GetComponent<Text>(),
                            fifthReportPanelObj.GetChild(4).GetComponent<Text>()
                        };

                Transform sixthReportPanelObj = reportObj.Find("6ThreeNumbers");
                Text[] sixthReportPanelValue = new Text[]{
                            sixthReportPanelObj.GetChild(0).GetComponent<Text>(),
                            sixthReportPanelObj.GetChild(1).GetComponent<Text>(),
                            sixthReportPanelObj.GetChild(2).GetComponent<Text>(),
                            sixthReportPanelObj.GetChild(3).GetComponent<Text>(),
                            sixthReportPanelObj.GetChild(4).GetComponent<Text>()
                        };

                // All six answer arrays have exactly five entries, so one loop fills the six
                // groups.
                for (int j = 0; j < threeNumberAnswerOne.Length; j++)
                {
                    oneReportPanelValue[j].color = Color.red;
                    oneReportPanelValue[j].text = threeNumberAnswerOne[j].ToString("D1");

                    twoReportPanelValue[j].color = Color.red;
                    twoReportPanelValue[j].text = threeNumberAnswerTwo[j].ToString("D1");

                    thirdReportPanelValue[j].color = Color.red;
                    thirdReportPanelValue[j].text = threeNumberAnswerThree[j].ToString("D1");

                    fourthReportPanelValue[j].color = Color.red;
                    fourthReportPanelValue[j].text = threeNumberAnswerFour[j].ToString("D1");

                    fifthReportPanelValue[j].color = Color.red;
                    fifthReportPanelValue[j].text = threeNumberAnswerFive[j].ToString("D1");

                    sixthReportPanelValue[j].color = Color.red;
                    sixthReportPanelValue[j].text = threeNumberAnswerSix[j].ToString("D1");
                }
            }
            else
            {
                // This branch runs after every scored draw, so the summary row is rewritten each
                // time and ends with the totals from draws 0 to Length - 2. Integer division
                // rounds down: 30 hits over 41 draws gives 3000 / 40 = 75. With a single draw only
                // the branch above runs, so the divisor is never zero here.
                int totalOne = (totalZeroCount * 100) / (winningNumberArray.Length - 1);
                int totalTwo = (totalOneCount * 100) / (winningNumberArray.Length - 1);
                int totalThree = (totalTwoCount * 100) / (winningNumberArray.Length - 1);
                int totalFour = (totalThreeCount * 100) / (winningNumberArray.Length - 1);
                int totalFive = (totalFourCount * 100) / (winningNumberArray.Length - 1);
                int totalSix = (totalFiveCount * 100) / (winningNumberArray.Length - 1);
                
                // The summary uses row Length, the one after the last draw's row.
                Transform children1 = container.GetChild(winningNumberArray.Length);
                children1.gameObject.SetActive(true);

                Transform dateObj = children1.Find("Date");
                Text dateValue = dateObj.GetChild(0).GetComponent<Text>();
                dateValue.fontSize = 32;
                // Any language other than Thai falls back to English.
                if (Localize.PlayerLanguage == Localize.Language.Thai)
                {
                    dateValue.text = "ผลสรุป";
                }
                else
                {
                    dateValue.text = "RESULT";
                }
                    

                // The four winning cells become a column heading: three letters and a red percent
                // sign, in Thai or English.
                Transform winningObj = children1.Find("Winning");
                Text[] winningValue = new Text[]
                {
                        winningObj.GetChild(0).GetComponent<Text>(),
                        winningObj.GetChild(1).GetComponent<Text>(),
                        winningObj.GetChild(2).GetComponent<Text>(),
                        winningObj.GetChild(3).GetComponent<Text>(),
                };
                winningValue[0].fontSize = 34;
                winningValue[1].fontSize = 34;
                winningValue[2].fontSize = 34;
                winningValue[3].color = Color.red;
                // Loads the Arial font from Unity's built-in resources for the percent cell only.
                winningValue[3].font = Resources.GetBuiltinResource(typeof(Font), "Arial.ttf") as Font;
                winningValue[3].fontSize = 36;

                if (Localize.PlayerLanguage == Localize.Language.Thai)
                {
                    winningValue[0].text = "ร";
                    winningValue[1].text = "ว";
                    winningValue[2].text = "ม";
                    winningValue[3].text = "%";
                }
                else
                {
                    winningValue[0].text = "T";
                    winningValue[1].text = "o";
                    winningValue[2].text = "t";
                    winningValue[3].text = "%";
                }                

                Transform oneReportPanelObj = children1.Find("1ThreeNumbers");
                Text[] oneReportPanelValue = new Text[]{
                    oneReportPanelObj.GetChild(0).GetComponent<Text>(),
                    oneReportPanelObj.GetChild(1).GetComponent<Text>(),
                    oneReportPanelObj.GetChild(2).GetComponent<Text>(),
                    oneReportPanelObj.GetChild(3).GetComponent<Text>(),
                    oneReportPanelObj.GetChild(4).GetComponent<Text>()
                };
                // Formulas 1 and 2 show all three places: 75 shows 0, 7, 5 and 100 shows 1, 0, 0.
                // The two left cells are cleared.
                oneReportPanelValue[2].color = Color.red;
                oneReportPanelValue[3].color = Color.red;
                oneReportPanelValue[4].color = Color.red;
                oneReportPanelValue[0].text = string.Empty;
                oneReportPanelValue[1].text = string.Empty;
                oneReportPanelValue[2].text = (totalOne / 100).ToString("D1");
                oneReportPanelValue[3].text = ((totalOne % 100) / 10).ToString("D1");
                oneReportPanelValue[4].text = (totalOne % 10).ToString("D1");
                

                Transform twoReportPanelObj = children1.Find("2ThreeNumbers");
                Text[] twoReportPanelValue = new Text[]{
                    twoReportPanelObj.GetChild(0).GetComponent<Text>(),
                    twoReportPanelObj.GetChild(1).GetComponent<Text>(),
                    twoReportPanelObj.GetChild(2).GetComponent<Text>(),
                    twoReportPanelObj.GetChild(3).GetComponent<Text>(),
                    twoReportPanelObj.GetChild(4).GetComponent<Text>()
                };
                twoReportPanelValue[2].color = Color.red;
                twoReportPanelValue[3].color = Color.red;
                twoReportPanelValue[4].color = Color.red;
                twoReportPanelValue[0].text = string.Empty;
                twoReportPanelValue[1].text = string.Empty;
                twoReportPanelValue[2].text = (totalTwo / 100).ToString("D1");
                twoReportPanelValue[3].text = ((totalTwo % 100) / 10).ToString("D1");
                twoReportPanelValue[4].text = (totalTwo % 10).ToString("D1");
                

                Transform thirdReportPanelObj = children1.Find("3ThreeNumbers");
                Text[] thirdReportPanelValue = new Text[]{
                    thirdReportPanelObj.GetChild(0).GetComponent<Text>(),
                    thirdReportPanelObj.GetChild(1).GetComponent<Text>(),
                    thirdReportPanelObj.GetChild(2).GetComponent<Text>(),
                    thirdReportPanelObj.GetChild(3).GetComponent<Text>(),
                    thirdReportPanelObj.GetChild(4).GetComponent<Text>()
                };
                // For formulas 3 to 6 the hundreds cell is written only for 100.
                thirdReportPanelValue[2].color = Color.red;
                thirdReportPanelValue[3].color = Color.red;
                thirdReportPanelValue[4].color = Color.red;
                thirdReportPanelValue[0].text = string.Empty;
                thirdReportPanelValue[1].text = string.Empty;
                // A rate of 75 shows blank, 7, 5 here, while 100 shows 1, 0, 0.
                thirdReportPanelValue[2].text = totalThree == 100 ? "1" : string.Empty;
                thirdReportPanelValue[3].text = ((totalThree % 100) / 10).ToString("D1");
                thirdReportPanelValue[4].text = (totalThree % 10).ToString("D1");
                
                Transform fourthReportPanelObj = children1.Find("4ThreeNumbers");
                Text[] fourthReportPanelValue = new Text[]{
                    fourthReportPanelObj.GetChild(0).GetComponent<Text>(),
                    fourthReportPanelObj.GetChild(1).GetComponent<Text>(),
                    fourthReportPanelObj.GetChild(2).GetComponent<Text>(),
                    fourthReportPanelObj.GetChild(3).GetComponent<Text>(),
                    fourthReportPanelObj.GetChild(4).GetComponent<Text>()
                };
                fourthReportPanelValue[2].color = Color.red;
                fourthReportPanelValue[3].color = Color.red;
                fourthReportPanelValue[4].color = Color.red;
                fourthReportPanelValue[0].text = string.Empty;
                fourthReportPanelValue[1].text = string.Empty;
                // Same layout as formula 3, using formula 4's rate.
                fourthReportPanelValue[2].text = totalFour == 100 ? "1" : string.Empty;
                fourthReportPanelValue[3].text = ((totalFour % 100) / 10).ToString("D1");
                fourthReportPanelValue[4].text = (totalFour % 10).ToString("D1");
                

                Transform fifthReportPanelObj = children1.Find("5ThreeNumbers");
                Text[] fifthReportPanelValue = new Text[]{
                    fifthReportPanelObj.GetChild(0).GetComponent<Text>(),
                    fifthReportPanelObj.GetChild(1).GetComponent<Text>(),
                    fifthReportPanelObj.GetChild(2).GetComponent<Text>(),
                    fifthReportPanelObj.GetChild(3).GetComponent<Text>(),
                    fifthReportPanelObj.GetChild(4).GetComponent<Text>()
                };
                fifthReportPanelValue[2].color = Color.red;
                fifthReportPanelValue[3].color = Color.red;
                fifthReportPanelValue[4].color = Color.red;
                fifthReportPanelValue[0].text = string.Empty;
                fifthReportPanelValue[1].text = string.Empty;
                // Same layout, using formula 5's rate.
                fifthReportPanelValue[2].text = totalFive == 100 ? "1" : string.Empty;
                fifthReportPanelValue[3].text = ((totalFive % 100) / 10).ToString("D1");
                fifthReportPanelValue[4].text = (totalFive % 10).ToString("D1");

                Transform sixthReportPanelObj = children1.Find("6ThreeNumbers");
                Text[] sixthReportPanelValue = new Text[]{
                    sixthReportPanelObj.GetChild(0).GetComponent<Text>(),
                    sixthReportPanelObj.GetChild(1).GetComponent<Text>(),
                    sixthReportPanelObj.GetChild(2).GetComponent<Text>(),
                    sixthReportPanelObj.GetChild(3).GetComponent<Text>(),
                    sixthReportPanelObj.GetChild(4).GetComponent<Text>()
                };
                sixthReportPanelValue[2].color = Color.red;
                sixthReportPanelValue[3].color = Color.red;
                sixthReportPanelValue[4].color = Color.red;
                sixthReportPanelValue[0].text = string.Empty;
                sixthReportPanelValue[1].text = string.Empty;
                // Same layout, using formula 6's rate.
                sixthReportPanelValue[2].text = totalSix == 100 ? "1" : string.Empty;
                sixthReportPanelValue[3].text = ((totalSix % 100) / 10).ToString("D1");
                sixthReportPanelValue[4].text = (totalSix % 10).ToString("D1");
            }
        }
    }
    #endregion
}
