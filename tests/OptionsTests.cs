/*
 * Drives the title screen with key presses through the options menus, and checks menu labels,
 * volume and video settings, language changes and sub-menus. StartAtOptions starts a game and
 * opens OPTIONS. Value reads a row's current value on the video and audio page. Persistence is
 * checked by calling Start again on the same GameRun and navigating back to the page. Each test
 * disposes its GameRun through using, and the class keeps no state of its own.
 */
using System.Linq;
using App.View;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Engine;
using UnityEngine;
using Xunit;

public class OptionsTests
{
    /// <summary>
    /// The asterisk marks the selected button. After the start and after returning from options,
    /// the cursor is on NEW GAME.
    /// </summary>
    private const string Title = "CONTINUE *NEW GAME LOCAL COOP WORKSHOP OPTIONS QUIT";

    private static GameRun StartAtOptions()
    {
        var game = new GameRun();
        game.Start();
        // The first Return leaves the opening screen. From NEW GAME one Down lands on WORKSHOP,
        // skipping LOCAL COOP, so two reach OPTIONS.
        game.Run("key Return", "key DownArrow", "key DownArrow", "key Return");
        return game;
    }

    private static string Value(int row)
    {
        var page = Gui.TitleScrn.videoAudioOptionsMenu.GetContainer().transform;
        // Row numbers index Button0 and on. Rows 0 to 5 hold the resolution, fullscreen, music,
        // sound and the rows the tests call voiceover and youtuber.
        return page.Find("Menu/Buttons/Button" + row + "/Submenu/Label").GetComponent<tk2dTextMesh>().text;
    }

    [Fact]
    public void OptionsOpenFromTitleAndBackReturnsTheKeys()
    {
        using (var game = StartAtOptions())
        {
            Assert.False(Gui.TitleScrn.titleScreenMenu.IsShow());
            Assert.Equal("*VIDEO AND AUDIO CONTROLS CREDITS LANGUAGE TWITCH CONFIG CUTSCENES BACK",
                game.Buttons(Gui.TitleScrn.optionsMenu));
            game.Run("key Escape");
            Assert.False(Gui.TitleScrn.optionsMenu.IsShow());
            Assert.Equal(Title, game.Buttons(Gui.TitleScrn.titleScreenMenu));
            game.Run("key DownArrow");
            // One Down from NEW GAME selects WORKSHOP, so LOCAL COOP is passed over by the cursor.
            Assert.Equal("CONTINUE NEW GAME LOCAL COOP *WORKSHOP OPTIONS QUIT", game.Buttons(Gui.TitleScrn.titleScreenMenu));
        }
    }

    [Fact]
    public void MusicAndSoundVolumesStepApplyAndPersist()
    {
        using (var game = StartAtOptions())
        {
            game.Run("key Return", "key DownArrow", "key DownArrow");
            Assert.Equal("100", Value(2));
            game.Run("key RightArrow");
            // Music is already at 100, and Right does not raise it further. Each Left lowers it by
            // 10, so three give 70.
            Assert.Equal("100", Value(2));
            game.Run("key LeftArrow", "key LeftArrow", "key LeftArrow");
            Assert.Equal("70", Value(2));
            var music = GameRun.Sound("MainTheme2");
            // The music track's volume is MusicVolume scaled by the row's percentage, here 0.7.
            Assert.Equal(AudioController.Instance.MusicVolume * 0.7f, music.volume, 3);

            game.Run("key DownArrow", "key LeftArrow");
            Assert.Equal("90", Value(3));
            Assert.Equal(90, GameOptionsController.Instance.GetSoundVolume());
            // Escape, Left and Escape go back to the title. The page keeps its 90 after being
            // left.
            game.Run("key Escape", "key LeftArrow", "key Escape");
            Assert.Equal("90", Value(3));
            Assert.Equal(Title, game.Buttons(Gui.TitleScrn.titleScreenMenu));

            game.Start();
            // After a restart the extra Return opens VIDEO AND AUDIO. The values read there are
            // the ones saved before.
            game.Run("key Return", "key DownArrow", "key DownArrow", "key Return", "key Return");
            Assert.Equal("70", Value(2));
            Assert.Equal("90", Value(3));
            Assert.Equal(AudioController.Instance.MusicVolume * 0.7f, GameRun.Sound("MainTheme2").volume, 3);
        }
    }

    [Fact]
    public void VideoVoiceoverAndYoutuberRowsStepAndPersist()
    {
        using (var game = StartAtOptions())
        {
            game.Run("key Return");
            Assert.Equal("1280X720", Value(0));
            // Three steps right move the resolution from 1280X720 to 1920X1080, and the screen
            // width follows at once.
            game.Run("key RightArrow", "key RightArrow", "key RightArrow");
            Assert.Equal("1920X1080", Value(0));
            Assert.Equal(1920, Screen.width);
            game.Run("key DownArrow", "key RightArrow");
            Assert.Equal("ON", Value(1));
            Assert.True(Screen.fullScreen);
            game.Run("key DownArrow", "key DownArrow", "key DownArrow", "key LeftArrow");
            Assert.Equal("90", Value(4));
            Assert.Equal(AudioController.Instance.M_MAIN_THEME, AudioController.Instance.GetMusicAcordingLevel(1));
            game.Run("key DownArrow", "key RightArrow");
            Assert.Equal("ON", Value(5));
            // Turning row 5 on changes the music chosen for level 1 and puts M_BEAT_DREAMS first
            // in the player list.
            Assert.Equal(AudioController.Instance.M_DONT_STOP_PARTY, AudioController.Instance.GetMusicAcordingLevel(1));
            Assert.Same(AudioController.Instance.M_BEAT_DREAMS, AudioController.GetCurrentPlayerList().First());

            game.Start();
            game.Run("key Return", "key DownArrow", "key DownArrow", "key Return", "key Return");
            Assert.Equal(new[] { "1920X1080", "ON", "90", "ON" }, new[] { Value(0), Value(1), Value(4), Value(5) });
        }
    }

    [Fact]
    public void LanguageConfirmReloadsTheTitleInThatLanguageAndCancelReturns()
    {
        using (var game = StartAtOptions())
        {
            // Three Downs from VIDEO AND AUDIO reach LANGUAGE. One Down in the language list
            // selects RU, and Return opens the confirm pop-up.
            game.Run("key DownArrow", "key DownArrow", "key DownArrow", "key Return", "key DownArrow", "key Return");
            var popUp = Gui.TitleScrn.changeLanguagePopUp;
            Assert.True(popUp.IsShow());
            Assert.Contains("MessageText/Label: CONFIRM SELECTED LANGUAGE", game.Screen());
            game.Run("key Escape");
            Assert.False(popUp.IsShow());
            // Cancelling closes the pop-up, keeps the language list on EN and leaves the language
            // as en.
            Assert.Equal("*EN RU DE RO ES FR UA JP PT-BR SM-CH TR BACK", game.Buttons(Gui.TitleScrn.languagesMenu));
            Assert.Equal("en", GameOptionsController.Instance.Language);

            game.Run("key DownArrow", "key Return", "key Return");
            Assert.Equal("ru", GameOptionsController.Instance.Language);
            Assert.False(Gui.SplashScrn.IsShow());
            // Confirming sets ru and rebuilds the title menu in that language, without showing the
            // splash screen.
            Assert.Equal("ПРОДОЛЖИТЬ *НОВАЯ ИГРА КООПЕРАТИВ МАСТЕРСКАЯ НАСТРОЙКИ ВЫХОД", game.Buttons(Gui.TitleScrn.titleScreenMenu));

            game.Start();
            game.Run("key Return");
            Assert.Contains("Button5/Label: ВЫХОД", game.Screen());
            game.Run("key DownArrow", "key DownArrow", "key Return", "key Return");
            // The language persists across a restart, and rows 1 and 5 now read in Russian.
            Assert.Equal(new[] { "ВЫКЛ", "ВЫКЛ" }, new[] { Value(1), Value(5) });
        }
    }

    [Fact]
    public void JapaneseLabelsUseTheSmallFontWithoutShadows()
    {
        using (var game = StartAtOptions())
        {
            game.Run("key DownArrow", "key DownArrow", "key DownArrow", "key Return");
            // EN is the first entry and JP the eighth, so seven Downs select JP. The two Returns
            // choose it and confirm it.
            game.Run(Enumerable.Repeat("key DownArrow", 7).Concat(new[] { "key Return", "key Return" }).ToArray());
            Assert.Equal("jp", GameOptionsController.Instance.Language);
            var label = GameObject.Find("Button5").transform;
            Assert.Equal("simsun_jp_12pxdata", label.Find("Label").GetComponent<tk2dTextMesh>().font.name);
            // In Japanese the labels use the simsun font, and the shadow label is deactivated.
            Assert.False(label.Find("LabelShadow").gameObject.activeSelf);
        }
    }

    [Fact]
    public void CreditsAndCutscenesOpenFromOptionsAndBackReturns()
    {
        using (var game = StartAtOptions())
        {
            // Two Downs from VIDEO AND AUDIO reach CREDITS. Opening it hides the options menu, and
            // Return closes it again.
            game.Run("key DownArrow", "key DownArrow", "key Return");
            Assert.Contains("CreditsMenu(Clone)/Title: CREDITS", game.Screen());
            Assert.False(Gui.TitleScrn.optionsMenu.IsShow());
            game.Run("key Return");
            Assert.False(Gui.TitleScrn.creditsMenu.IsShow());
            Assert.True(Gui.TitleScrn.optionsMenu.IsShow());

            // The cursor stays on CREDITS after the return, so three Downs reach CUTSCENES.
            game.Run("key DownArrow", "key DownArrow", "key DownArrow", "key Return");
            Assert.Contains("CutscenesMenu(Clone)/Title: CUTSCENES", game.Screen());
            // After Escape the cursor is still on CUTSCENES, so one Down selects BACK.
            game.Run("key Escape", "key DownArrow");
            Assert.False(Gui.TitleScrn.cutsceneMenu.IsShow());
            Assert.Equal("VIDEO AND AUDIO CONTROLS CREDITS LANGUAGE TWITCH CONFIG CUTSCENES *BACK",
                game.Buttons(Gui.TitleScrn.optionsMenu));
        }
    }
}
