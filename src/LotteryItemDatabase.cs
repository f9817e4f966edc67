using UnityEngine;

/// <summary>
/// Finds the item, statistic and formula assets by id. Each kind is loaded once from Resources.
/// </summary>
public static class LotteryItemDatabase
{
    static LotteryItem[] items;
    static LotteryStatistic[] statistics;
    static DominantFormular[] dominantFormulars;

    /// <summary>
    /// The item whose itemID is id, or null.
    /// </summary>
    public static LotteryItem GetItem(int id)
    {
        if (items == null)
            items = Resources.LoadAll<LotteryItem>("Items");

        foreach (LotteryItem item in items)
        {
            if (item.itemID == id)
                return item;
        }
        return null;
    }

    /// <summary>
    /// The statistic whose statID is id, or null.
    /// </summary>
    public static LotteryStatistic GetStatisticItem(int id)
    {
        if (statistics == null)
            statistics = Resources.LoadAll<LotteryStatistic>("Statistics");

        foreach (LotteryStatistic statistic in statistics)
        {
            if (statistic.statID == id)
                return statistic;
        }
        return null;
    }

    /// <summary>
    /// The formula whose dominantFormularID is id, or null.
    /// </summary>
    public static DominantFormular GetDominantFormularItem(int id)
    {
        if (dominantFormulars == null)
            dominantFormulars = Resources.LoadAll<DominantFormular>("Formulars");

        foreach (DominantFormular formular in dominantFormulars)
        {
            if (formular.dominantFormularID == id)
                return formular;
        }
        return null;
    }
}
