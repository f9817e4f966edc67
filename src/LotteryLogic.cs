using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads past draws once in Start, then derives dominant pairs and weak numbers from the last
/// entries. Every calculation reads the arrays filled in Start, so it must run after Start.
/// </summary>
public class LotteryLogic : MonoBehaviour
{
    
    [Header("Panels and Buttons")]
    public GameObject aboutUsPanel;
    public GameObject formulasPanel;

    [Header("Dominant Numbers")]
    public int[] realDominant;

    [Header("Dominant Pairs")]
    public int[] dominantPairs;

    [Header("Sound Files")]
    public AudioClip clickSound;
    public AudioClip tabSound;

    public Slider volumeSlider;

    [Header("Analyzed Text")]
    public Text description;
    public Text description1;

    public GameObject fadeObject;
    public Transform container;
    public Transform container1;

    public int languageKey;


    [Header("Dominant Number Pairs Text")]
    public Text[] dominantPairsText = new Text[25];

    [Header("Dominant Numbers Text in Dominant Panel")]
    public Text[] domNumbers = new Text[10];

    [Header("Dominant Numbers Text in Main Panel")]
    public Text[] domMainPanel = new Text[10];

    //integer values to set value of 
    //six places
    private int hundredThousands;
    private int tenThousands;
    private int thousands;
    private int hundreds;
    private int tens;
    private int ones;

    //two numbers
    private int tenTwoNumbers; //H
    private int oneTwoNumbers; //N

    //four series of three numbers
    private int hundredFFNB; //I
    private int tenFFNB; //P
    private int oneFFNB; //Q
    private int hundredSFNB; //J
    private int tenSFNB; //R
    private int oneSFNB; //S
    private int hundredFBNB; //K
    private int tenFBNB; //T
    private int oneFBNB; //U
    private int hundredSBNB; //L
    private int tenSBNB; //M
    private int oneSBNB; //O

    //six digits in Dominant Tool box
    private int tenthsDominant;
    private int onesDominant;
    private int displayTenths;
    private int displayOnes;

    //arrays of the winning numbers
    private int[] winningNumberArray; //A
    private int[] twoNumberArray; //B
    private int[] firstThreeNumberArray; //C
    private int[] secondThreeNumberArray; //D
    private int[] thirdThreeNumberArray; //E
    private int[] fourthThreeNumberArray; //F

    public int yearID = -1;
    public int formulasID = -1;
    public int formulasTypeID = -1;
    public int formulasSubTypeID = -1;

    /// <summary>
    /// Looks the component up on every access, so it returns the first AudioSource on this object,
    /// including the one added in Start.
    /// </summary>
    private AudioSource source
    {
        get { return GetComponent<AudioSource>(); }
    }

    void Awake()
    {
        // Keeps this object, its audio source and its settings alive across scene loads.
        DontDestroyOnLoad(this.gameObject);
    }
    void Start()
    {
        //assigns audio source component
        gameObject.AddComponent<AudioSource>();
        source.playOnAwake = false;

        //links player's preference for volume
        volumeSlider.value = PlayerPrefsManager.GetMasterVolume();
        source.volume = PlayerPrefsManager.GetMasterVolume();

        //gets player language preference
        languageKey = PlayerPrefsManager.GetLanguageKey();

        //creates lists for each of the six different statistical numbers
        List<int> items = new List<int>();
        List<int> twoItems = new List<int>();
        List<int> threeItems = new List<int>();
        List<int> threeItems1 = new List<int>();
        List<int> threeItems2 = new List<int>();
        List<int> threeItems3 = new List<int>();

        //for loop to iterate over the four relevant years
        for (int i = 0; i < 4; i++)
        {
            //statistic item
            LotteryStatistic item = LotteryItemDatabase.GetStatisticItem(i);
            if (item != null && item.statID == i)
            {
                //iterates over length of 24 to get all numbers
                for (int j = 0; j < item.statWinningNumber.Length; j++)
                {
                    //assigns the items to the six lists
                    if (item.statWinningNumber[j] != 0)
                    {
                        items.Add(item.statWinningNumber[j]);
                        twoItems.Add(item.statTwoNumber[j]);
                        threeItems.Add(item.statFirstFrontNumber[j]);
                        threeItems1.Add(item.statSecondFrontNumber[j]);
                        threeItems2.Add(item.statFirstBackNumber[j]);
                        threeItems3.Add(item.statSecondBackNumber[j]);
                    }
                    //if the condition is not met, converts the lists into arrays to be used in the calculations
                    else if (item.statWinningNumber[j] == 0)
                    {
                        // The arrays are built here, at the first zero entry, and the return also
                        // stops reading any later index; with no zero, they are built after the
                        // loop. Their last element is the last nonzero entry read.
                        winningNumberArray = items.ToArray();
                        twoNumberArray = twoItems.ToArray();
                        firstThreeNumberArray = threeItems.ToArray();
                        secondThreeNumberArray = threeItems1.ToArray();
                        thirdThreeNumberArray = threeItems2.ToArray();
                        fourthThreeNumberArray = threeItems3.ToArray();
                        return;
                    }
                }
            }
        }
        // With no zero entry, the history ends with the last record.
        winningNumberArray = items.ToArray();
        twoNumberArray = twoItems.ToArray();
        firstThreeNumberArray = threeItems.ToArray();
        secondThreeNumberArray = threeItems1.ToArray();
        thirdThreeNumberArray = threeItems2.ToArray();
        fourthThreeNumberArray = threeItems3.ToArray();
    }

    public void SetYearID(int id)
    {
        yearID = id;
    }

    public void SetFormulasID(int id)
    {
        formulasID = id;
    }

    public void SetFormulasType(int id)
    {
        formulasTypeID = id;
    }

    public void SetFormulasSubType(int id)
    {
        formulasSubTypeID = id;
    }

    //calculates the numbers for the Dominant box
    //does the index math for calculating each dommant number
    public void CalculateNumers(string calType)
    {
        //assigns variables to be used in numbers for loop
        int temp = 0;
        int total = 5;
        int total1 = 10;

        //numbers for dominant pair calculation
        int a = winningNumberArray[winningNumberArray.Length - 1] % 100 / 10;
        int b = winningNumberArray[winningNumberArray.Length - 1] % 10;

        //two lists to hold the actual dominant numbers and pairs of dominant numbers
        List<int> dominantList = new List<int>();
        List<int> dominantPairList = new List<int>();

        //assigns the number of dominant number slots, for iteration
        int dominantLength = domNumbers.Length;

        //iterates over each slot to get each dominant number
        for (int i = 0; i < dominantLength; i++)
        {
            tenthsDominant = a + i + 1;
            onesDominant = b + (i + 1) * 3;

            displayTenths = tenthsDominant % 10;
            if (!dominantList.Contains(displayTenths))
            {
                dominantList.Add(displayTenths);
            }

            displayOnes = onesDominant % 10;
            if (!dominantList.Contains(displayOnes))
            {
                dominantList.Add(displayOnes);
            }
        }

        //assigns the calculated dominant numbers to this array
        realDominant = dominantList.ToArray();

        //for loops to sorted the first five and second five numbers in this array in ascending order
        for (int i = 0; i < total; i++)
        {
            for (int j = i + 1; j < total; j++)
            {
                if (realDominant[i] > realDominant[j])
                {
                    temp = realDominant[j];
                    realDominant[j] = realDominant[i];
                    realDominant[i] = temp;
                }
            }
        }
        for (int i = total; i < total1; i++)
        {
            for (int j = i + 1; j < total1; j++)
            {
                if (realDominant[i] > realDominant[j])
                {
                    temp = realDominant[j];
                    realDominant[j] = realDominant[i];
                    realDominant[i] = temp;
                }
            }
        }

        //two for loops to pair dominant numbers
        for (int i = 0; i < total; i++)
        {
            //iterates over the last five values in the realDominant array
            for (int j = total; j < realDominant.Length; j++)
            {
                //if the first value in the array is zero then it is written with a leading zero
                if (realDominant[i] == 0)
                {
                    temp = int.Parse("0" + realDominant[i].ToString() + realDominant[j].ToString());
                    dominantPairList.Add(temp);
                }
                //otherwise just add the value that normally occurs 
                else
                {
                    temp = int.Parse(realDominant[i].ToString() + realDominant[j].ToString());
                    dominantPairList.Add(temp);
                }

            }
        }

        //assigns the dominant pair list to the array 
        dominantPairs = dominantPairList.ToArray();

        //shows the dominant pairs on screen
        for (int i = 0; i < dominantPairs.Length; i++)
        {
            dominantPairsText[i].color = Color.red;
            dominantPairsText[i].text = dominantPairs[i].ToString("D2");
            dominantPairsText[i].gameObject.SetActive(true);

            //assigns the container for these text objects to be created
            Transform holder = container.GetChild(i);
            holder.gameObject.SetActive(true);

            //searches in the world of held numbers found above for the text component, so we can assign the text values from arrays
            Text pairText = holder.GetChild(0).GetComponent<Text>();

            pairText.text = dominantPairs[i].ToString("D2");
        }
    }

    //calculates the weak numbers in the main panel
    public void AnalyzeResult()
    {
        //hoxes for the weak numbers
        int[] box1 = { (winningNumberArray[winningNumberArray.Length - 1] / 100000), (winningNumberArray[winningNumberArray.Length - 1] % 1000 / 100) };
        int[] box2 = { (winningNumberArray[winningNumberArray.Length - 1] % 100 / 10), (twoNumberArray[twoNumberArray.Length - 1] / 10) };
        int[] box3 = { (winningNumberArray[winningNumberArray.Length - 1] % 10), (twoNumberArray[twoNumberArray.Length - 1] % 10), (secondThreeNumberArray[secondThreeNumberArray.Length - 1] % 10) };

        int Z = winningNumberArray.Length; //winning number

        //winning number
        int L = winningNumberArray[winningNumberArray.Length - 1] % 100000 / 10000;
        int M = winningNumberArray[winningNumberArray.Length - 1] % 10000 / 1000;
        int N = winningNumberArray[winningNumberArray.Length - 1] % 1000 / 100;
        int O = winningNumberArray[winningNumberArray.Length - 1] % 100 / 10;
        int P = winningNumberArray[winningNumberArray.Length - 1] % 10;

        //rest of the numbers
        int Q = twoNumberArray[twoNumberArray.Length - 1] / 10;
        int R = twoNumberArray[twoNumberArray.Length - 1] % 10;
        int S = firstThreeNumberArray[firstThreeNumberArray.Length - 1] / 100;
        int T = firstThreeNumberArray[firstThreeNumberArray.Length - 1] % 100 / 10;
        int U = firstThreeNumberArray[firstThreeNumberArray.Length - 1] % 10;
        int V = secondThreeNumberArray[secondThreeNumberArray.Length - 1] / 100;
        int W = secondThreeNumberArray[secondThreeNumberArray.Length - 1] % 100 / 10;
        int X = secondThreeNumberArray[secondThreeNumberArray.Length - 1] % 10;
        int XX = thirdThreeNumberArray[thirdThreeNumberArray.Length - 1] / 100;
        int Y = thirdThreeNumberArray[thirdThreeNumberArray.Length - 1] % 100 / 10;
        int Z1 = thirdThreeNumberArray[thirdThreeNumberArray.Length - 1] % 10;
        int ZZ = fourthThreeNumberArray[fourthThreeNumberArray.Length - 1] / 100;
        int ZZT = fourthThreeNumberArray[fourthThreeNumberArray.Length - 1] % 100 / 10;
        int ZZU = fourthThreeNumberArray[fourthThreeNumberArray.Length - 1] % 10;

        //enumates the formula to find a weak ones digit
        int weakOne = ((Z * 3 + M * 3 + O + U + W + X * 2 + XX + Y * 2 + ZZ) % 10);
        //enumates the strict ones digit
        int strictOne = ((M + R) % 10);

        //these numbers allow us to easily set all the sixteen available weak numbers on the screen
        int[] weakOnes = { weakOne, (weakOne + 1) % 10, (weakOne + 3) % 10, (weakOne + 5) % 10 };
        int[] strictOnes = { strictOne, (strictOne + 3) % 10, (strictOne + 6) % 10, (strictOne + 9) % 10 };

        List<int> weakNumbers = new List<int>();
        for (int i = 0; i < weakOnes.Length; i++)
        {
            for (int j = 0; j < strictOnes.Length; j++)
            {
                int value = weakOnes[i] * 10 + strictOnes[j];
                weakNumbers.Add(value);
            }
        }

        int[] weakNumberArray = weakNumbers.ToArray();
        // container1 needs at least 16 children, each with a Text on its first child.
        for (int i = 0; i < weakNumberArray.Length; i++)
        {
            Transform holder = container1.GetChild(i);
            holder.gameObject.SetActive(true);

            Text text = holder.GetChild(0).GetComponent<Text>();
            text.text = weakNumberArray[i].ToString("D2");
        }

        //sets the weak numbers on screen 
        if (Localize.PlayerLanguage == Localize.Language.Thai)
        {
            description.text = (string.Format("ดับหลักร้อย: {0}, {1}    ดับหลักสิบ: {2}, {3}    ดับหลักหน่วย: {4}, {5}, {6}\r\nนำเลขดับ สิบหน่วย ไปตัดเลขชุดลือ",
            box1[0].ToString("D1"), box1[1].ToString("D1"),
            box2[0].ToString("D1"), box2[1].ToString("D1"),
            box3[0].ToString("D1"), box3[1].ToString("D1"), box3[2].ToString("D1")));

            description1.text = (string.Format("ดับหลักร้อย: {0}, {1}    ดับหลักสิบ: {2}, {3}    ดับหลักหน่วย: {4}, {5}, {6}\r\nนำเลขดับ สิบหน่วย ไปตัดเลขชุดข้างล่าง",
            box1[0].ToString("D1"), box1[1].ToString("D1"),
            box2[0].ToString("D1"), box2[1].ToString("D1"),
            box3[0].ToString("D1"), box3[1].ToString("D1"), box3[2].ToString("D1")));
        }
        else
        {
            description.text = (string.Format("Weak Hundredth: {0}, {1}    Weak Tenth: {2}, {3}    Weak Ones: {4}, {5}, {6}\r\nTake the Weak Tenth and Ones to reduce numbers below even more.",
            box1[0].ToString("D1"), box1[1].ToString("D1"), box2[0].ToString("D1"), box2[1].ToString("D1"),
            box3[0].ToString("D1"), box3[1].ToString("D1"), box3[2].ToString("D1")));

            description1.text = (string.Format("Weak Hundredth: {0}, {1}    Weak Tenth: {2}, {3}    Weak Ones: {4}, {5}, {6}\r\nTake the Weak Tenth and Ones to reduce numbers below even more.",
            box1[0].ToString("D1"), box1[1].ToString("D1"), box2[0].ToString("D1"), box2[1].ToString("D1"),
            box3[0].ToString("D1"), box3[1].ToString("D1"), box3[2].ToString("D1")));
        }
    }

    //sets first time key for player
    public void SetDefaultValue()
    {
        PlayerPrefsManager.SetFirstTimeKey(1);
    }

    //changes volume of game
    public void AdjustVolume()
    {
        // Changes only the live volume; the slider value is stored by SaveAndExit.
        source.volume = volumeSlider.value;
    }

    //sets the player's saved value for volume
    public void SaveAndExit()
    {
        PlayerPrefsManager.SetMasterVolume(volumeSlider.value);
    }

    //plays click sound
    public void PlayClickSound()
    {
        source.PlayOneShot(clickSound);
    }

    //plays tab sound
    public void PlayTabSound()
    {
        source.PlayOneShot(tabSound);
    }

    //quit game
    public void QuitGame()
    {
        Application.Quit();
    }

    //return to previous panel
    public void GoBack()
    {
        aboutUsPanel.SetActive(false);
    }
}
