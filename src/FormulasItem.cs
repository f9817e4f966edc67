/*
 * Asset type, from the Lottery/Formular menu, storing a formula's ID, description, place values
 * and arrays of digit positions.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "FormularItem", menuName = "Lottery/Formular", order = 1)]
public class FormulasItem : ScriptableObject
{

    public int formularID;
    public string formularDescription;

    public int hundreds;
    public int tens;
    public int ones;


    /// <summary>
    /// Sizes match the digits in each result: six, two, then three per series.
    /// </summary>
    public int[] winningNumberPlaces = new int[6];
    public int[] twoNumberPlaces = new int[2];
    public int[] firstFTNPlaces = new int[3];
    public int[] secondFTNPlaces = new int[3];
    public int[] firstBTNPlaces = new int[3];
    public int[] secondBTNPlaces = new int[3];

    public static void DoCalculation()
    {
    }
}
