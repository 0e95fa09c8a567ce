/*
 * Builds the level HUD from prefabs under Resources/Gui/Hud. Each time the screen shows, it sets
 * up the timer and the objective from the current level's settings line. ReadLevelSettings returns
 * the text after "Level=" split on '|'. Index 0 is the time in seconds, passed to the timer
 * together with the lose action. Index 1 is the objective, passed through Lang.Transl before it is
 * shown.
 */
using System;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.Localization;
using UnityEngine;

namespace App.View.Screens
{
    /// <summary>
    /// The interface of a running level: the level timer and the objective. Each level's time
    /// limit and objective are a line "Level=seconds|objective" of the text asset
    /// Levels/LevelSettings; running out of time loses the level.
    /// </summary>
    public class GameScreen : ScreenComponent
    {
        public LevelTimerController levelTimer;
        public LevelObjectiveController levelObjective;
        public StatusBarController statusBar;
        public MainScreenScore mainScreenScore;

        public GameScreen() : base(string.Empty)
        {
        }

        public override void PreInit()
        {
            SetBundlPrefab("screen", "GameScreen");
        }

        protected override void InitChilds()
        {
            levelTimer = AddHud<LevelTimerController>("LevelTimer");
            levelObjective = AddHud<LevelObjectiveController>("LevelObjective");
            statusBar = AddHud<StatusBarController>("StatusBar");
            mainScreenScore = AddHud<MainScreenScore>("MainScreenScore");
        }

        private T AddHud<T>(string prefab) where T : Component
        {
            var hud = UnityEngine.Object.Instantiate(Resources.Load("Gui/Hud/" + prefab)) as GameObject;
            // Passing false keeps the prefab's local position, rotation and scale relative to the
            // new parent.
            hud.transform.SetParent(_clip.transform, false);
            return hud.GetComponent<T>();
        }

        protected override void OnShow()
        {
            var settings = ReadLevelSettings(LevelManager.Level);
            levelTimer.Init();
            // int.Parse throws if the first field is not a whole number, so the timer is never set
            // for a malformed line.
            levelTimer.SetLevelTimer(int.Parse(settings[0]), GameController.Instance.LooseGame);
            levelObjective.Init();
            levelObjective.ShowObjectiveText(Lang.Transl(settings[1]));
            mainScreenScore.Init();
        }

        private static string[] ReadLevelSettings(LevelManager.Levels level)
        {
            var asset = (TextAsset)Resources.Load("Levels/LevelSettings", typeof(TextAsset));
            foreach (var line in asset.text.Split('\n'))
            {
                // For a level named L1, the line "L1=90|goal" yields ["90", "goal"]. Trim drops
                // the '\r' left by Windows line ends, and the '=' in the prefix keeps L1 from
                // matching a line for L10. Only the first matching line counts.
                if (line.StartsWith(level + "="))
                    return line.Substring(level.ToString().Length + 1).Trim().Split('|');
            }
            // A level with no line in the asset makes OnShow fail here.
            throw new ArgumentException("no settings for level " + level);
        }
    }
}
