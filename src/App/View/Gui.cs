using System;
using App.View.Screens;
using Assets.Scripts.Core.TaskManager;
using UnityEngine;

namespace App.View
{
    /// <summary>
    /// The screens of the interface and their shared text colours. Screens and menus derive from
    /// it, so they reach these by their short names.
    /// </summary>
    public class Gui : VisualComponent
    {
        public enum ScreenType
        {
            TitleScreen,
            BoardSceeen,
            WorkshopMainScreen
        }

        public static SplashScreen SplashScrn;
        public static TitleScreen TitleScrn;
        public static BoardSceeen BoardScrn;
        public static WorkshopMainScreen WorkshopMainScrn;
        public static GamePauseScreen GamePauseScrn;
        public static GameScreen GameScrn;
        public static ShadowScreen Shadow;
        public static GestureBlock GestureBlock;

        public static Color GuiTextGreen = new Color32(104, 249, 205, 255);
        public static Color GuiTextBlue = new Color32(8, 60, 120, 255);
        public static Color GuiTextNA = new Color32(128, 128, 128, 255);
        public static Color GuiTextNABG = new Color32(48, 48, 48, 255);
        public static Color GuiPupUpUltramarineShadow = new Color32(18, 10, 143, 255);

        public Gui()
        {
        }

        public Gui(string pathPrefab) : base(pathPrefab)
        {
        }

        /// <summary>
        /// Creates and loads the screens of the menu scene.
        /// </summary>
        public static void CreateScreens()
        {
            NewScreens();
            TitleScrn.Init();
            BoardScrn.Init();
            WorkshopMainScrn.Init();
            SplashScrn.Init();
            Shadow.Init();
        }

        /// <summary>
        /// Creates and loads the screens of a level scene.
        /// </summary>
        public static void CreateLevelScreens()
        {
            NewScreens();
            GameScrn.Init();
            GamePauseScrn.Init();
        }

        /// <summary>
        /// Every screen exists in every scene, so that code may ask any of them whether it shows;
        /// each scene loads only its own.
        /// </summary>
        private static void NewScreens()
        {
            GestureBlock = new GestureBlock();
            GestureBlock.Init();
            Shadow = new ShadowScreen();
            SplashScrn = new SplashScreen();
            TitleScrn = new TitleScreen();
            BoardScrn = new BoardSceeen();
            WorkshopMainScrn = new WorkshopMainScreen();
            GameScrn = new GameScreen();
            GamePauseScrn = new GamePauseScreen();
        }

        /// <summary>
        /// Opens a main screen in place of the others on the next frame, so that the caller may
        /// first finish with the screen it leaves.
        /// </summary>
        public static void ShowScreen(ScreenType type, object data, bool b1, bool b2, bool b3)
        {
            var executor = new TaskExecutor();
            executor.AddInstantTask(new TaskAction(delegate
            {
                executor.Destruct();
                OpenScreen(type);
            }));
        }

        private static void OpenScreen(ScreenType type)
        {
            switch (type)
            {
                case ScreenType.TitleScreen:
                    BoardScrn.Hide();
                    WorkshopMainScrn.Hide();
                    TitleScrn.Show();
                    break;
                case ScreenType.BoardSceeen:
                    TitleScrn.Hide();
                    BoardScrn.Show();
                    break;
                case ScreenType.WorkshopMainScreen:
                    TitleScrn.Hide();
                    WorkshopMainScrn.Show();
                    break;
            }
        }
    }
}
