/*
 * Asset type, from the Lottery/Item menu, storing an item's ID, name and description.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "LotteryItem", menuName = "Lottery/Item", order = 1)]
public class LotteryItem : ScriptableObject
{
    public int itemID;
    public string itemName;
    public string itemDescription;
}
