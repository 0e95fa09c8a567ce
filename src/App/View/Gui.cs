using System;
using App.View.Screens;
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
        public static GamePauseScreen GamePauseScrn;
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
            GestureBlock = new GestureBlock();
            GestureBlock.Init();
            Shadow = new ShadowScreen();
            GamePauseScrn = new GamePauseScreen();
            TitleScrn = new TitleScreen();
            TitleScrn.Init();
            SplashScrn = new SplashScreen();
            SplashScrn.Init();
        }

        /// <summary>
        /// Opens a main screen in place of the title screen.
        /// </summary>
        public static void ShowScreen(ScreenType type, object data, bool showShadow, bool b2, bool b3)
        {
            switch (type)
            {
                case ScreenType.TitleScreen:
                    TitleScrn.Show();
                    break;
                case ScreenType.BoardSceeen:
                    throw new NotImplementedException("issue 4");
                case ScreenType.WorkshopMainScreen:
                    throw new NotImplementedException("issue 9");
            }
        }
    }
}
