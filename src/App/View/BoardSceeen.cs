using System;
using System.Collections.Generic;
using System.Linq;
using App.Core.ButtonsManager;
using App.View.Interface;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Game.SaveGame;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.View.Windows;
using UnityEngine;

namespace App.View
{
    /// <summary>
    /// The level board: one button per level of the chosen content, one per local player that
    /// switches its class, then Back. Levels open in the save can be chosen and load their scene;
    /// closed ones cannot be selected.
    /// </summary>
    public class BoardSceeen : MenuContext
    {
        public enum BoardScreenContentE
        {
            MainContent,
            DLC2
        }

        public static BoardScreenContentE currentContent;

        /// <summary>
        /// The classes a local player can play: Common, and the bonus characters open in the save.
        /// </summary>
        private static readonly NpcStatusData.PlayerTypeE[] Classes =
        {
            NpcStatusData.PlayerTypeE.Common, NpcStatusData.PlayerTypeE.Policeman, NpcStatusData.PlayerTypeE.Girl,
            NpcStatusData.PlayerTypeE.Ninja, NpcStatusData.PlayerTypeE.Woodman, NpcStatusData.PlayerTypeE.Hellsing
        };

        private List<LevelManager.Levels> _levels = new List<LevelManager.Levels>();
        private InfoSignsController _infoSigns;
        private int _levelSlots;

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
            _levelSlots = _menuButtonsGO.Count - 3;
            for (int i = 0; i < _levelSlots; i++)
            {
                var slot = i;
                _menuButtons.Add(new GestureButton(_menuButtonsGO[i], delegate { OnClickLevel(slot); }));
            }
            for (int playerId = 1; playerId <= 2; playerId++)
            {
                var id = playerId;
                var classButton = new GestureButton(_menuButtonsGO[_levelSlots + id - 1], delegate { OnClickClass(id); });
                classButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
                _menuButtons.Add(classButton);
            }
            var back = new GestureButton(_menuButtonsGO[_menuButtonsGO.Count - 1], OnClickBack);
            back.SetLabel(Lang.Transl("Back").ToUpper());
            back.SetLabelColors(GuiTextGreen, GuiTextBlue);
            _menuButtons.Add(back);
            _backButton = back;
            buttonsCreated = true;
        }

        /// <summary>
        /// Fills the level buttons with the current content's levels and hides the spare ones, then
        /// shows each local player's class (player 2's in local co-op only).
        /// </summary>
        protected override void OnShow()
        {
            _levels = GetLevels(currentContent);
            var save = SaveGameController.Instance.GetSaveGameData();
            for (int i = 0; i < _levelSlots; i++)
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
            for (int playerId = 1; playerId <= 2; playerId++)
                ShowClass(playerId);
            _menuButtons[_levelSlots + 1].SetVisible(GameController.Instance.GameType == GameController.GameTypeE.LocalCoop);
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

        /// <summary>
        /// The player's class; Common until one is chosen.
        /// </summary>
        private static NpcStatusData.PlayerTypeE GetClass(int playerId)
        {
            NpcStatusData.PlayerTypeE type;
            return GameController.Instance.localPlayersTypes.TryGetValue(playerId, out type) ? type : NpcStatusData.PlayerTypeE.Common;
        }

        private void ShowClass(int playerId)
        {
            _menuButtons[_levelSlots + playerId - 1].SetLabel(string.Format("{0} {1}: {2}", Lang.Transl("Player"), playerId,
                Lang.Transl(GetClass(playerId).ToString())).ToUpper());
        }

        /// <summary>
        /// Switches the player to the next class open in the save, after the last back to Common;
        /// the level starts with it.
        /// </summary>
        private void OnClickClass(int playerId)
        {
            var save = SaveGameController.Instance.GetSaveGameData();
            var index = Array.IndexOf(Classes, GetClass(playerId));
            do
                index = (index + 1) % Classes.Length;
            while (index != 0 && !save.IsOpenCharacter(Classes[index]));
            GameController.Instance.localPlayersTypes[playerId] = Classes[index];
            ShowClass(playerId);
        }

        private void OnClickBack()
        {
            ShowScreen(ScreenType.TitleScreen, null, true, false, false);
        }
    }
}
