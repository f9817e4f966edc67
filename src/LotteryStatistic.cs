/*
 * Asset holding one year's draws; one index across all the 24-slot arrays is one draw.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "LotteryStatistic", menuName = "Lottery/Statistic", order = 1)]
public class LotteryStatistic : ScriptableObject
{
    public int statID;
    public string statDesciption;

    public int statYear;


    public int[] statDate = new int[24];
    public int[] statMonth = new int[24];

    /// <summary>
    /// LotteryLogic treats the first zero here as the end of all recorded draws, skipping later
    /// slots and later years.
    /// </summary>
    public int[] statWinningNumber = new int[24];
    public int[] statTwoNumber = new int[24];

    public int[] statFirstFrontNumber = new int[24];
    public int[] statSecondFrontNumber = new int[24];

    public int[] statFirstBackNumber = new int[24];
    public int[] statSecondBackNumber = new int[24];
}
