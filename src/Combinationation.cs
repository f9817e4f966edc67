/*
 * Builds ten tables of 100 three-digit numbers, one table for each hundreds digit, so table 4
 * holds 400 to 499. It then writes a chosen table, zero-padded, into the children of the panel's
 * "BG" object. Start fills every table and then displays table 0. DisplayCombinationText can be
 * called again later with any digit from 0 to 9. It changes nothing while the panel is inactive,
 * so it has to be called again after the panel is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Combinationation : MonoBehaviour
{
    public Text numberText;
    public GameObject combinationPanel;

    public Text[] combinationText = new Text[100];
    public Text[] zeroComboText = new Text[100];
    public Text[] oneComboText = new Text[100];
    public Text[] twoComboText = new Text[100];
    public Text[] threeComboText = new Text[100];
    public Text[] fourComboText = new Text[100];
    public Text[] fiveComboText = new Text[100];
    public Text[] sixComboText = new Text[100];
    public Text[] sevenComboText = new Text[100];
    public Text[] eightComboText = new Text[100];
    public Text[] nineComboText = new Text[100];


    private int combinationInt;
    /// <summary>
    /// Start replaces these 100-length initial arrays with lists of exactly 100 entries each,
    /// ordered ascending.
    /// </summary>
    int[] zeroCombo = new int[100];
    int[] oneCombo = new int[100];
    int[] twoCombo = new int[100];
    int[] threeCombo = new int[100];
    int[] fourCombo = new int[100];
    int[] fiveCombo = new int[100];
    int[] sixCombo = new int[100];
    int[] sevenCombo = new int[100];
    int[] eightCombo = new int[100];
    int[] nineCombo = new int[100];
    /// <summary>
    /// These are digit tables for the hundreds, tens and ones places. Start reads the hundreds
    /// digit by index, so firstTen[k] equals k.
    /// </summary>
    int[] firstTen = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
    int[] secondTen = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
    int[] thirdTen = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
    GameObject go;

    // Use this for initialization
    void Start()
    {
        // Each list gathers the 100 numbers whose hundreds digit matches the list's name.
        List<int> zeroList = new List<int>();
        List<int> oneList = new List<int>();
        List<int> twoList = new List<int>();
        List<int> threeList = new List<int>();
        List<int> fourList = new List<int>();
        List<int> fiveList = new List<int>();
        List<int> sixList = new List<int>();
        List<int> sevenList = new List<int>();
        List<int> eightList = new List<int>();
        List<int> nineList = new List<int>();
        int num;

        for (int m = 0; m < secondTen.Length; m++)
        {
            for (int n = 0; n < thirdTen.Length; n++)
            {
                // The digits are joined as text and then parsed, so leading zeros are lost. For
                // example, firstTen[0], m=0 and n=7 give "007", which is stored as 7, and the
                // later "D3" formatting restores "007".
                num = int.Parse(firstTen[0].ToString() + secondTen[m].ToString() + thirdTen[n].ToString());
                zeroList.Add(num);
            }
        }
        zeroCombo = zeroList.ToArray();

        for (int m = 0; m < secondTen.Length; m++)
        {
            for (int n = 0; n < thirdTen.Length; n++)
            {
                num = int.Parse(firstTen[1].ToString() + secondTen[m].ToString() + thirdTen[n].ToString());
                oneList.Add(num);
            }
        }
        oneCombo = oneList.ToArray();
        for (int m = 0; m < secondTen.Length; m++)
        {
            for (int n = 0; n < thirdTen.Length; n++)
            {
                num = int.Parse(firstTen[2].ToString() + secondTen[m].ToString() + thirdTen[n].ToString());
                twoList.Add(num);
            }
        }
        twoCombo = twoList.ToArray();
        for (int m = 0; m < secondTen.Length; m++)
        {
            for (int n = 0; n < thirdTen.Length; n++)
            {
                num = int.Parse(firstTen[3].ToString() + secondTen[m].ToString() + thirdTen[n].ToString());
                threeList.Add(num);
            }
        }
        threeCombo = threeList.ToArray();
        for (int m = 0; m < secondTen.Length; m++)
        {
            for (int n = 0; n < thirdTen.Length; n++)
            {
                num = int.Parse(firstTen[4].ToString() + secondTen[m].ToString() + thirdTen[n].ToString());
                fourList.Add(num);
            }
        }
        fourCombo = fourList.ToArray();
        for (int m = 0; m < secondTen.Length; m++)
        {
            for (int n = 0; n < thirdTen.Length; n++)
            {
                num = int.Parse(firstTen[5].ToString() + secondTen[m].ToString() + thirdTen[n].ToString());
                fiveList.Add(num);
            }
        }
        fiveCombo = fiveList.ToArray();
        for (int m = 0; m < secondTen.Length; m++)
        {
            for (int n = 0; n < thirdTen.Length; n++)
            {
                num = int.Parse(firstTen[6].ToString() + secondTen[m].ToString() + thirdTen[n].ToString());
                sixList.Add(num);
            }
        }
        sixCombo = sixList.ToArray();
        for (int m = 0; m < secondTen.Length; m++)
        {
            for (int n = 0; n < thirdTen.Length; n++)
            {
                num = int.Parse(firstTen[7].ToString() + secondTen[m].ToString() + thirdTen[n].ToString());
                sevenList.Add(num);
            }
        }
        sevenCombo = sevenList.ToArray();
        for (int m = 0; m < secondTen.Length; m++)
        {
            for (int n = 0; n < thirdTen.Length; n++)
            {
                num = int.Parse(firstTen[8].ToString() + secondTen[m].ToString() + thirdTen[n].ToString());
                eightList.Add(num);
            }
        }
        eightCombo = eightList.ToArray();
        for (int m = 0; m < secondTen.Length; m++)
        {
            for (int n = 0; n < thirdTen.Length; n++)
            {
                num = int.Parse(firstTen[9].ToString() + secondTen[m].ToString() + thirdTen[n].ToString());
                nineList.Add(num);
            }
        }
        nineCombo = nineList.ToArray();

        combinationInt = 0;
        numberText.text = combinationInt.ToString();
        // This call only fills the texts if the panel is already active when Start runs.
        DisplayCombinationText(0);
    }

    public void DisplayCombinationText(int combinationNumber)
    {
        // An inactive panel leaves both numberText and the child texts unchanged.
        if (!combinationPanel.activeSelf)
            return;

        // Transform.Find returns null when no direct child is named "BG", and in that case
        // bg.childCount below throws.
        Transform bg = combinationPanel.transform.Find("BG");

        // i indexes a 100-entry table, so BG may have at most 100 children. Child i shows entry i,
        // so child 5 of table 3 shows "305".
        for (int i = 0; i < bg.childCount; i++)
        {
            Transform child = bg.GetChild(i);
            // The first child of each BG child must carry a Text component.
            Text childText = child.GetChild(0).GetComponent<Text>();
            // The font size is set before the digit is checked, so an argument outside 0 to 9
            // still resizes every text but leaves its content unchanged.
            childText.fontSize = 60;

            if (combinationNumber == 0)
            {
                // numberText is rewritten once per child with the same value; it ends up showing
                // the selected digit.
                numberText.text = combinationNumber.ToString();
                childText.text = zeroCombo[i].ToString("D3");
            }
            else if (combinationNumber == 1)
            {
                numberText.text = combinationNumber.ToString();
                childText.text = oneCombo[i].ToString("D3");
            }
            else if (combinationNumber == 2)
            {
                numberText.text = combinationNumber.ToString();
                childText.text = twoCombo[i].ToString("D3");
            }
            else if (combinationNumber == 3)
            {
                numberText.text = combinationNumber.ToString();
                childText.text = threeCombo[i].ToString("D3");
            }
            else if (combinationNumber == 4)
            {
                numberText.text = combinationNumber.ToString();
                childText.text = fourCombo[i].ToString("D3");
            }
            else if (combinationNumber == 5)
            {
                numberText.text = combinationNumber.ToString();
                childText.text = fiveCombo[i].ToString("D3");
            }
            else if (combinationNumber == 6)
            {
                numberText.text = combinationNumber.ToString();
                childText.text = sixCombo[i].ToString("D3");
            }
            else if (combinationNumber == 7)
            {
                numberText.text = combinationNumber.ToString();
                childText.text = sevenCombo[i].ToString("D3");
            }
            else if (combinationNumber == 8)
            {
                numberText.text = combinationNumber.ToString();
                childText.text = eightCombo[i].ToString("D3");
            }
            else if (combinationNumber == 9)
            {
                numberText.text = combinationNumber.ToString();
                childText.text = nineCombo[i].ToString("D3");
            }
        }
    }

}
