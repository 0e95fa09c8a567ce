using System.Linq;
using App.View;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Core.TaskManager;
using Assets.Scripts.Weapons;
using Assets.Scripts.Workshop.LevelManagement;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// Plays the level being edited and returns to the editor: its clip (prefab
    /// Workshop/LevelLauncher) holds the PLAY button.
    /// </summary>
    public class WorkshopLevelLauncher
    {
        public static readonly WorkshopLevelLauncher Instance = new WorkshopLevelLauncher();

        private GameObject _clip;
        private ButtonBase _playButton;
        private TaskExecutor _taskExecutor;

        /// <summary>
        /// The items as they were when play started, put back when it ends.
        /// </summary>
        private WorkshopLevelData _levelData;

        public void Init()
        {
            _clip = NGUITools.AddChild(WorkshopController.Instance.UiRoot.gameObject, Resources.Load<GameObject>("Workshop/LevelLauncher"));
            _playButton = new ButtonBase();
            _playButton.Init(GOManager.GetChildByName(_clip, "PlayButton").GetComponent<UIButton>(), PlayLevel);
            _playButton.SetLabel(Lang.Transl("play").ToUpper());
            _taskExecutor = new TaskExecutor();
        }

        /// <summary>
        /// Starts the edited level as a game: the editor's windows and input are put away, the
        /// level's screen shows and the NPC spawners spawn. Escape (WindowsController.OpenMenu)
        /// ends it.
        /// </summary>
        public void PlayLevel()
        {
            _levelData = WorkshopFileController.GetLevelData();
            WorkshopController.Reset();
            WindowsController.HideAllWindows();
            WorkshopInputController.SetInputAccess(false, false);
            ShowClip(false);

            GameController.Instance.IsWorkshopPlayMode = true;
            GameController.Instance.StartLevel(WorkshopController.Instance.GuiContainer);
            Gui.CreateLevelScreens();
            Gui.GameScrn.Show();
            NpcController.Init();
            WorkshopController.GetItemsList().Where(e => e.GetData().NpcSpawnerRef != null).ToList().ForEach(e => e.GetData().NpcSpawnerRef.ActivateSpawn());
        }

        /// <summary>
        /// Ends the game: the items are put back as they were when play started and the tool
        /// palette shows again; the game's NPCs and screen go on the next frame, as Escape calls
        /// this from a FrameCreator update, whose list NpcController's teardown changes.
        /// </summary>
        public void ExitPlayMode()
        {
            _taskExecutor.AddInstantTask(new TaskAction(() =>
            {
                NpcController.DestroyAllNpc();
                DamageController.DestroyAllWeaponInst();
                Gui.GameScrn.Destruct();
                Gui.GamePauseScrn.Destruct();
            }));
            GameController.Instance.IsWorkshopPlayMode = false;

            WorkshopFileController.LoadItems(_levelData.Items);
            _levelData = null;
            WindowsController.Instance.ToolSelectorWindow.ShowInWindow();
            ShowClip(true);
        }

        public void ShowClip(bool show)
        {
            _clip.SetActive(show);
        }

        public static void Destruct()
        {
            Instance._playButton.Destruct();
            Instance._taskExecutor.Destruct();
            Object.Destroy(Instance._clip);
            Instance._clip = null;
            Instance._playButton = null;
            Instance._taskExecutor = null;
            Instance._levelData = null;
        }
    }
}
