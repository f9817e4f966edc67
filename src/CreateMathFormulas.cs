/*
 * Looks up a lottery statistic by id and walks through its winning numbers in consecutive pairs.
 * For each pair it derives 25 two-digit "dominant pairs" from the tens and ones digits of the
 * earlier number. It then compares them with the last two digits of the later number. Each pair's
 * results go into one row under the panel's "BG" child: every value is shown in black, and a value
 * equal to the compared number is shown in red. Start must run before SampleTestRun because it
 * caches that row container. The counters and the static arrays are overwritten on every call.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class CreateMathFormulas : MonoBehaviour {

    [Header("Display Panels")]
    public GameObject dominantPairsPanel;

    Transform dominantPairContainer;

    /// <summary>
    /// These static arrays are shared by every instance and hold only the results of the most
    /// recent SimpleCalculation call.
    /// </summary>
    public static int[] dominantPairs;
    public static int[] tmpArray;
    int matchCount;
    int totalCount;
    int percentage;

	// Use this for initialization
	public void Start () {
        dominantPairContainer = dominantPairsPanel.transform.Find("BG");
	}
    

    public void SampleTestRun(int id)
    {
        // A null result skips all work, after the counters have been reset to zero.
        LotteryStatistic st = LotteryItemDatabase.GetStatisticItem(id);

        matchCount = 0;
        totalCount = 0;
        percentage = 0;

        if (st != null)
        {
            Debug.Log(string.Format("Stat ID: {0}, Stat Description: {1}", st.statID, st.statDesciption));

            if (st.statID == id)
            {
                // The loop stops one entry early so that index i + 1 always exists.
                for (int i = 0; i < st.statWinningNumber.Length - 1; i ++)
                {
                    // A following entry of 0 skips the pair without counting it or using a display
                    // row.
                    if (st.statWinningNumber[i + 1] == 0)
                        continue;

                    // The count is incremented before the call and then used as the row index, so
                    // the first pair counted writes into BG child 1, not child 0.
                    totalCount++;
                    // For example, 123456 splits into 1, 2, 3, 4, 5, 6. Of all the digits passed
                    // on, SimpleCalculation reads only tens and ones.
                    int hundredThousands = st.statWinningNumber[i] / 100000;
                    int tenThousands = st.statWinningNumber[i] % 100000 / 10000;
                    int thousands = st.statWinningNumber[i] % 10000 / 1000;
                    int hundreds = st.statWinningNumber[i] % 1000 / 100;
                    int tens = st.statWinningNumber[i] % 100 / 10;
                    int ones = st.statWinningNumber[i] % 10;
                    int tenTwoNumbers = st.statWinningNumber[i] % 100 / 10;
                    int oneTwoNumbers = st.statWinningNumber[i] % 10;
                    int hundredFFNB = st.statWinningNumber[i] % 1000 / 100;
                    int tenFFNB = st.statWinningNumber[i] % 100 / 10;
                    int oneFFNB = st.statWinningNumber[i] % 10;
                    int hundredSFNB = st.statWinningNumber[i] % 1000 / 100;
                    int tenSFNB = st.statWinningNumber[i] % 100 / 10;
                    int oneSFNB = st.statWinningNumber[i] % 10;
                    int hundredFBNB = st.statWinningNumber[i] % 1000 / 100;
                    int tenFBNB = st.statWinningNumber[i] % 100 / 10;
                    int oneFBNB = st.statWinningNumber[i] % 10;
                    int hundredSBNB = st.statWinningNumber[i] % 1000 / 100;
                    int tenSBNB = st.statWinningNumber[i] % 100 / 10;
                    int oneSBNB = st.statWinningNumber[i] % 10;

                    // The later number is compared by its last two digits, so 987654 gives 54.
                    int numToCompare = st.statWinningNumber[i + 1] % 100;
                    SimpleCalculation(ref totalCount, ref matchCount, ref percentage, numToCompare, 
                                    hundredThousands, tenThousands, thousands, hundreds, tens, ones, tenTwoNumbers, 
                                    oneTwoNumbers, hundredFFNB, tenFFNB, oneFFNB, hundredSFNB, tenSFNB, oneSFNB, 
                                    hundredFBNB, tenFBNB, oneFBNB, hundredSBNB, tenSBNB, oneSBNB);
                }
            }
        }
    }

    /*
     *  numToCompare - 最後一個數字(要和創建的array pairs相比較的)
     */
    public void SimpleCalculation(ref int totalCount, ref int matchCount, ref int percentage, int numToCompare,
                                    int hundredThousands, int tenThousands, int thousands, int hundreds, int tens, int ones, int tenTwoNumbers, 
                                    int oneTwoNumbers, int hundredFFNB, int tenFFNB, int oneFFNB, int hundredSFNB, int tenSFNB, int oneSFNB, 
                                    int hundredFBNB, int tenFBNB, int oneFBNB, int hundredSBNB, int tenSBNB, int oneSBNB)
    {
        List<int> tmpList = new List<int>();
		List<int> dominantPairList = new List<int>();
        int i, n1, n2, j, k;
        int tmp = 0;
        int length1 = 5;
        int length2 = 10;

		tmpList.Clear();
        dominantPairList.Clear();

        // n1 steps through all ten digits starting after tens. n2 steps by 3, which shares no
        // factor with 10, so it also reaches every digit. The list therefore always ends with
        // exactly ten distinct digits. With tens=2 and ones=5, the list becomes
        // 3,8,4,1,5,6,7,0,9,2.
        for (i = 0; i < 10; i++)
        {
            n1 = (tens + i + 1) % 10;
            n2 = (ones + ((i + 1) * 3)) % 10;

            if (!tmpList.Contains(n1))
            {
				tmpList.Add(n1);
            }

            if (!tmpList.Contains(n2))
            {
				tmpList.Add(n2);
            }
        }
		tmpArray = tmpList.ToArray();


        // An exchange sort puts the first five digits in ascending order: 3,8,4,1,5 becomes
        // 1,3,4,5,8.
        for (j = 0; j < length1; j++)
        {
            for (k = j + 1; k < length1; k++)
            {
                if (tmpArray[j] > tmpArray[k])
                {
                    tmp = tmpArray[k];
                    tmpArray[k] = tmpArray[j];
                    tmpArray[j] = tmp;
                }
            }
        }

        // The last five are sorted separately, so 6,7,0,9,2 becomes 0,2,6,7,9. The two halves are
        // never mixed.
        for (j = length1; j < length2; j++)
        {
            for (k = j + 1; k < length2; k++)
            {
                if (tmpArray[j] > tmpArray[k])
                {
                    tmp = tmpArray[k];
                    tmpArray[k] = tmpArray[j];
                    tmpArray[j] = tmp;
                }
            }
        }

  

        // Each first-half digit is paired with each second-half digit, giving 25 values from 0 to
        // 99. The example gives 10, 12, 16, 17, 19, 30, and so on.
        for (j = 0; j < length1; j++)
        {
            for (k = length1; k < tmpArray.Length; k++)
            {
                dominantPairList.Add(tmpArray[j] * 10 + tmpArray[k]);
            }
        }

        dominantPairs = dominantPairList.ToArray();

        //Display Dominant Pairs
        Transform child = dominantPairContainer.GetChild(totalCount);
        // Child 0 of the row is skipped, so child y shows pair y-1. A row can use at most 26
        // children, because only 25 pairs exist.
        for (int y = 1; y < child.childCount; y++)
        {
            Text childText = child.GetChild(y).GetChild(0).GetComponent<Text>();
            childText.color = Color.black;

            // Every text is reset to black first, so only the values equal to numToCompare stay
            // red.
            if (numToCompare == dominantPairs[y - 1])
            {
                childText.color = Color.red;
                childText.text = dominantPairs[y - 1].ToString("D2");
            }
            else
            {
                childText.text = dominantPairs[y - 1].ToString("D2");
            }
        }
    }

}
