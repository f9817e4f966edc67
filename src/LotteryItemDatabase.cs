using System;
using UnityEngine;

/// <summary>
/// Finds the item, statistic and formula assets by id, or null. Each kind is loaded once from
/// Resources.
/// </summary>
public static class LotteryItemDatabase
{
    static LotteryItem[] items;
    static LotteryStatistic[] statistics;
    static DominantFormular[] dominantFormulars;

    public static LotteryItem GetItem(int id)
    {
        return Find(ref items, "Items", item => item.itemID == id);
    }

    public static LotteryStatistic GetStatisticItem(int id)
    {
        return Find(ref statistics, "Statistics", statistic => statistic.statID == id);
    }

    public static DominantFormular GetDominantFormularItem(int id)
    {
        return Find(ref dominantFormulars, "Formulars", formular => formular.dominantFormularID == id);
    }

    static T Find<T>(ref T[] assets, string path, Predicate<T> match) where T : UnityEngine.Object
    {
        if (assets == null)
            assets = Resources.LoadAll<T>(path);
        return Array.Find(assets, match);
    }
}
