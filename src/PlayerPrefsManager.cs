using UnityEngine;

/// <summary>
/// Reads and stores the player's settings in PlayerPrefs.
/// </summary>
public static class PlayerPrefsManager
{
    const string MASTER_VOLUME_KEY = "master_volume";
    const string LANGUAGE_KEY = "language";
    const string FIRST_TIME_KEY = "first_time";

    /// <summary>
    /// 1 while nothing is stored, so a first start is not silent.
    /// </summary>
    public static float GetMasterVolume()
    {
        return PlayerPrefs.GetFloat(MASTER_VOLUME_KEY, 1f);
    }

    public static void SetMasterVolume(float volume)
    {
        PlayerPrefs.SetFloat(MASTER_VOLUME_KEY, volume);
    }

    /// <summary>
    /// 0 (English) while nothing is stored.
    /// </summary>
    public static int GetLanguageKey()
    {
        return PlayerPrefs.GetInt(LANGUAGE_KEY, 0);
    }

    public static void SetLanguageKey(int languageID)
    {
        PlayerPrefs.SetInt(LANGUAGE_KEY, languageID);
    }

    public static void SetFirstTimeKey(int value)
    {
        PlayerPrefs.SetInt(FIRST_TIME_KEY, value);
    }
}
