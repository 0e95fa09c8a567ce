using System.Collections.Generic;
using System.Linq;
using App.Core.ButtonsManager;
using App.View.Interface;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Game.SaveGame;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.View.Windows;
using UnityEngine;

namespace App.View
{
    /// <summary>
    /// The level board: one button per level of the chosen content, then Back. Levels open in the
    /// save can be chosen and load their scene; closed ones cannot be selected.
    /// </summary>
    public class BoardSceeen : MenuContext
    {
        public enum BoardScreenContentE
        {
            MainContent,
            DLC2
        }

        public static BoardScreenContentE currentContent;

        private List<LevelManager.Levels> _levels = new List<LevelManager.Levels>();
        private InfoSignsController _infoSigns;

        public override void PreInit()
        {
            SetBundlPrefab("screen", "BoardScreen");
        }

        /// <summary>
        /// The levels of a content, in the order of LevelManager.Levels.
        /// </summary>
        public static List<LevelManager.Levels> GetLevels(BoardScreenContentE content)
        {
            var levels = new List<LevelManager.Levels>();
            if (content == BoardScreenContentE.DLC2)
                levels.Add(LevelManager.Levels.DLC2SkyScrapper);
            else
                levels.AddRange(System.Enum.GetValues(typeof(LevelManager.Levels)).Cast<LevelManager.Levels>()
                    .Where(l => l != LevelManager.Levels.DLC2SkyScrapper && l != LevelManager.Levels.OpenAirWorkshop));
            return levels;
        }

        protected override void InitChilds()
        {
            base.InitChilds();
            _infoSigns = new InfoSignsController(true, true, true);
            _infoSigns.Init();
            _infoSigns.SetParent(_clip);
        }

        protected override void CreateButtons()
        {
            for (int i = 0; i < _menuButtonsGO.Count - 1; i++)
            {
                var slot = i;
                _menuButtons.Add(new GestureButton(_menuButtonsGO[i], delegate { OnClickLevel(slot); }));
            }
            var back = new GestureButton(_menuButtonsGO[_menuButtonsGO.Count - 1], OnClickBack);
            back.SetLabel(Lang.Transl("Back").ToUpper());
            back.SetLabelColors(GuiTextGreen, GuiTextBlue);
            _menuButtons.Add(back);
            _backButton = back;
            buttonsCreated = true;
        }

        /// <summary>
        /// Fills the level buttons with the current content's levels and hides the spare ones.
        /// </summary>
        protected override void OnShow()
        {
            _levels = GetLevels(currentContent);
            var save = SaveGameController.Instance.GetSaveGameData();
            for (int i = 0; i < _menuButtons.Count - 1; i++)
            {
                var button = _menuButtons[i];
                button.SetVisible(i < _levels.Count);
                if (i >= _levels.Count)
                    continue;
                var open = save != null && save.IsLevelOpen(_levels[i]);
                button.SetActivate(open);
                button.SetLabel(Lang.Transl(_levels[i].ToString()).ToUpper());
                if (open)
                    button.SetLabelColors(GuiTextGreen, GuiTextBlue);
                else
                    button.SetLabelColors(GuiTextNA, GuiTextNABG);
            }
            _infoSigns.Show();
            MenuInputManager.Instance.SetMenuContext(this);
            SelectFirstActive();
        }

        /// <summary>
        /// Remembers the level in the save and loads its scene.
        /// </summary>
        private void OnClickLevel(int slot)
        {
            var level = _levels[slot];
            SaveGameController.Instance.GetSaveGameData().CurrentLevelNum = LevelManager.GetLevelNum(level);
            SaveGameController.Instance.SaveGame();
            MenuInputManager.Instance.SetMenuContext(null);
            Application.LoadLevel(level.ToString());
        }

        private void OnClickBack()
        {
            ShowScreen(ScreenType.TitleScreen, null, true, false, false);
        }
    }
}
