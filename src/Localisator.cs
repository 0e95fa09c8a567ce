/// <summary>
/// The current interface language as the scene entry sets it.
/// </summary>
public class Localisator
{
    public enum LocalisationE
    {
        English,
        Russian,
        Deuche,
        Romanian,
        Spanish,
        French,
        Ukrainian,
        Japanese,
        PortugueseBrazilian,
        SimplifiedChinese,
        Turkish
    }

    public static LocalisationE Localisation { get; set; }
}
