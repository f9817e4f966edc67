/// <summary>
/// The player's language, read from the stored language key: 0 English, 1 Thai.
/// </summary>
public static class Localize
{
    public enum Language
    {
        English,
        Thai
    }

    public static Language PlayerLanguage
    {
        get { return (Language)PlayerPrefsManager.GetLanguageKey(); }
    }
}
