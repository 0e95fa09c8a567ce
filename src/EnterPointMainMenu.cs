/*
 * Main-menu entry component. On Awake it resets time speed and logs the system language and the
 * level. It then copies the language chosen in the inspector into the static
 * Localisator.Localisation and starts AppLoaderMainMenu. SetLanguage changes that language at run
 * time from a short code.
 */
using System;
using UnityEngine;

//--------------------------------------------------------------------
// This is a enter script for Unity.
//--------------------------------------------------------------------
public class EnterPointMainMenu : MonoBehaviour
{
    public static bool appIsInit;
    public Assets.Scripts.Controllers.Game.LevelManager.Levels Level;

    /// <summary>
    /// Already false here, so unlike EnterPoint the Awake check does not change its value.
    /// </summary>
    public static bool LogNpc = false;

    public Localisator.LocalisationE Loclisation;

    public bool Vibration;

    private bool _needRescan = true;

    public Vector2 ScreenOverride = new Vector2(1280, 720);

    public bool Override = true;

    /// <summary>
    /// Always returns an empty string.
    /// </summary>
    public string GetLocalisationString()
    {
        return String.Empty;
    }

    private void Awake()
    {
        Time.timeScale = 1.0f;
        if (!Application.isEditor)
        {
            EnterPointMainMenu.LogNpc = false;
        }

        // Set before AppLoaderMainMenu.Init, so the language is in place when loading starts.
        Localisator.Localisation = this.Loclisation;

        Debug.Log("Application.systemLanguage=" + Application.systemLanguage);
        Debug.Log("Application.Level=" + this.Level);
        AppLoaderMainMenu.Init();
    }

    /// <summary>
    /// Matches exact, case-sensitive codes: "RU" or an unknown code changes nothing, and a null
    /// language throws a NullReferenceException at the first Equals. Each match sets both this
    /// component's field and the static Localisator.Localisation, so the choice applies beyond this
    /// component.
    /// </summary>
    public void SetLanguage(String language)
    {
        Debug.Log("SetLanguage: " + language);
        if (language.Equals("en"))
        {
            this.Loclisation = Localisator.LocalisationE.English;
            Localisator.Localisation = this.Loclisation;
        }
        else if (language.Equals("ru"))
        {
            this.Loclisation = Localisator.LocalisationE.Russian;
            Localisator.Localisation = this.Loclisation;
        }
        else if (language.Equals("de"))
        {
            this.Loclisation = Localisator.LocalisationE.Deuche;
            Localisator.Localisation = this.Loclisation;
        }
        else if (language.Equals("ro"))
        {
            this.Loclisation = Localisator.LocalisationE.Romanian;
            Localisator.Localisation = this.Loclisation;
        }
        else if (language.Equals("es"))
        {
            this.Loclisation = Localisator.LocalisationE.Spanish;
            Localisator.Localisation = this.Loclisation;
        }
        else if (language.Equals("fr"))
        {
            this.Loclisation = Localisator.LocalisationE.French;
            Localisator.Localisation = this.Loclisation;
        }
        else if (language.Equals("ua"))
        {
            this.Loclisation = Localisator.LocalisationE.Ukrainian;
            Localisator.Localisation = this.Loclisation;
        }
        else if (language.Equals("jp"))
        {
            this.Loclisation = Localisator.LocalisationE.Japanese;
            Localisator.Localisation = this.Loclisation;
        }
        else if (language.Equals("ptbr"))
        {
            this.Loclisation = Localisator.LocalisationE.PortugueseBrazilian;
            Localisator.Localisation = this.Loclisation;
        }
        else if (language.Equals("smch"))
        {
            this.Loclisation = Localisator.LocalisationE.SimplifiedChinese;
            Localisator.Localisation = this.Loclisation;
        }
        else if (language.Equals("tr"))
        {
            this.Loclisation = Localisator.LocalisationE.Turkish;
            Localisator.Localisation = this.Loclisation;
        }
    }
}
