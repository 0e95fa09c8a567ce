/*
 * Runs the game from Start through the splash and title screens and checks what the player sees
 * and hears. That covers the title menu and its selection, the music and click sounds, the
 * backdrop's timed parts, the quit popup, and the splash timing when the saved options cannot be
 * read. Other tests build menu pieces directly, TitleScreenQuitMenu, SplashScreenMenu, TKText,
 * TKTiledSprite and Alpha, and check them after Destruct or on edge cases such as a hidden only
 * button or a zero-length fade. Each test owns a GameRun in a using block, so its game is disposed
 * even when an assertion fails.
 */
using System.IO;
using App.View;
using Assets.Scripts.Char;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Core.Effects;
using Assets.Scripts.View.Menu;
using UnityEngine;
using Xunit;

public class TitleScreenTests
{
    [Fact]
    public void StartShowsSplashThenEnterOpensTitleWithMusicAndBackdrop()
    {
        using (var game = new GameRun())
        {
            game.Start();
            // Right after Start the splash is up and the title is not; one Return swaps them.
            Assert.True(Gui.SplashScrn.IsShow());
            Assert.False(Gui.TitleScrn.IsShow());

            game.Run("key Return");
            Assert.False(Gui.SplashScrn.IsShow());
            Assert.True(Gui.TitleScrn.IsShow());
            // CONTINUE is shown but the asterisk, the selection, starts on NEW GAME.
            Assert.Equal("CONTINUE *NEW GAME LOCAL COOP WORKSHOP OPTIONS QUIT", game.Buttons(Gui.TitleScrn.titleScreenMenu));
            Assert.Contains("Button0/Label: CONTINUE", game.Screen());

            // MainTheme2 loops at the options' music volume, compared to three decimal places.
            var music = GameRun.Sound("MainTheme2");
            Assert.True(music.isPlaying);
            Assert.True(music.loop);
            Assert.Equal(AudioController.Instance.MusicVolume, music.volume, 3);

            var backdrop = GameObject.Find("Backdrop").transform;
            var clock = backdrop.Find("Time").gameObject;
            // The clock is still off after 80 frames and on after 116.
            game.Run("frames 80");
            Assert.False(clock.activeSelf);
            game.Run("frames 36");
            Assert.True(clock.activeSelf);
            var lights = backdrop.Find("Lights").gameObject;
            // The lights come on at a later frame; the loop gives up after 620 frames, so a
            // backdrop that never lights fails the assertion instead of hanging.
            for (int i = 0; i < 620 && !lights.activeSelf; i++)
                game.Run("frames 1");
            Assert.True(lights.activeSelf);
        }
    }

    [Fact]
    public void DownAndUpSkipDisabledButtonsWithClickSound()
    {
        using (var game = new GameRun())
        {
            game.Start();
            // One DownArrow from NEW GAME lands on WORKSHOP, skipping LOCAL COOP, and plays the
            // click, which has ended a frame later.
            game.Run("key Return", "key DownArrow");
            var menu = Gui.TitleScrn.titleScreenMenu;
            Assert.Equal("CONTINUE NEW GAME LOCAL COOP *WORKSHOP OPTIONS QUIT", game.Buttons(menu));
            var click = GameRun.Sound("click");
            Assert.True(click.isPlaying);
            Assert.Contains("Button3/Selected: >", game.Screen());
            game.Run("frames 1");
            Assert.False(click.isPlaying);

            // UpArrow clicks too. Two of them from WORKSHOP end on NEW GAME, so CONTINUE is
            // skipped and the selection stops there.
            game.Run("key UpArrow");
            Assert.True(click.isPlaying);
            game.Run("key UpArrow");
            Assert.Equal("CONTINUE *NEW GAME LOCAL COOP WORKSHOP OPTIONS QUIT", game.Buttons(menu));
            // QUIT is three moves down from NEW GAME, so the two extra DownArrows show the
            // selection does not wrap.
            game.Run("key DownArrow", "key DownArrow", "key DownArrow", "key DownArrow", "key DownArrow");
            Assert.Equal("CONTINUE NEW GAME LOCAL COOP WORKSHOP OPTIONS *QUIT", game.Buttons(menu));
        }
    }

    [Fact]
    public void QuitPopupCancelsBackToTitleAndDesktopQuits()
    {
        using (var game = new GameRun())
        {
            game.Start();
            // Three downs from NEW GAME select QUIT, and Return opens its popup.
            game.Run("key Return", "key DownArrow", "key DownArrow", "key DownArrow", "key Return");
            var popUp = Gui.TitleScrn.quitPopUp;
            Assert.True(popUp.IsShow());
            var screen = game.Screen();
            Assert.Contains("MessageTitleText/Label: QUIT GAME", screen);
            Assert.Contains("MessageText/Label: DO YOU REALLY WANT TO QUIT GAME? CURRENT PROGRESS WILL BE LOST", screen);
            Assert.Contains("Button0/Label: CANCEL", screen);
            Assert.Contains("Button1/Label: DESKTOP", screen);

            // Escape closes the popup, and QUIT stays selected on the title: one UpArrow lands on
            // OPTIONS.
            game.Run("key Escape");
            Assert.False(popUp.IsShow());
            game.Run("key UpArrow");
            Assert.Equal("CONTINUE NEW GAME LOCAL COOP WORKSHOP *OPTIONS QUIT", game.Buttons(Gui.TitleScrn.titleScreenMenu));

            // Down returns to QUIT, Return opens the popup and the second Return ends in
            // Program.QuitRequested being set.
            game.Run("key DownArrow", "key Return", "key Return");
            Assert.True(Program.QuitRequested);
        }
    }

    [Fact]
    public void ADestructedMenuNoLongerRunsEachFrame()
    {
        using (var game = new GameRun())
        {
            game.Start();
            game.Run("key Return");
            // A menu built and destructed by hand must log no exception during the two frames that
            // follow.
            var menu = new TitleScreenQuitMenu();
            menu.Init();
            menu.Destruct();
            var log = GameRun.Log(() => game.Run("frames 2"));
            Assert.DoesNotContain("Exception", log);
        }
    }

    [Fact]
    public void TheTextAndTiledSpriteWrappersTakeTheColourAndSizeGivenAndNothingOnceDestructed()
    {
        using (var game = new GameRun())
        {
            game.Start();
            game.Run("key Return");
            var label = GameObject.Find("TitleScreen(Clone)/TitleScreenMenu(Clone)/Menu/Buttons/Button5/Label");
            // SetText with a colour sets the tk2dTextMesh colour on the label.
            new TKText(label).SetText("LEAVE", false, Color.red);
            Assert.Equal(Color.red, label.GetComponent<tk2dTextMesh>().color);

            var floor = (GameObject)Object.Instantiate(Resources.Load("Objects/Floor"));
            var sprite = new TKTiledSprite(floor);
            // Scale(2, 1) on the Floor sprite gives 32 by 16, so one unit is 16. After Destruct
            // the sprite reads 16 by 16, and Scale(3, 1), which would give 48, changes nothing.
            sprite.Scale(2, 1);
            Assert.Equal(new Vector2(32, 16), floor.GetComponent<tk2dTiledSprite>().dimensions);
            sprite.Destruct();
            sprite.Scale(3, 1);
            Assert.Equal(new Vector2(16, 16), floor.GetComponent<tk2dTiledSprite>().dimensions);
        }
    }

    [Fact]
    public void APadJoiningTheSplashWhoseOnlyButtonIsHiddenStartsOnThatButton()
    {
        using (var game = new GameRun())
        {
            game.Start();
            // The menu is built and shown by hand; the pad joining it must be given the forward
            // button as its selection even though that button is hidden.
            var menu = new SplashScreenMenu();
            menu.Init();
            menu.Show();
            var pad = new LocalPlayerControll { ControllType = LocalPlayerControll.PlayerControll.Pad, Meta = "Pad1" };
            menu.AddDeviceIndex(pad);
            Assert.Same(menu.GetForwardButton(), menu.GetSelectedButton(pad));
        }
    }

    [Fact]
    public void AnInstantFadeOutOfTheTitleMenuIsTransparentWhenItReportsTheFadeDone()
    {
        using (var game = new GameRun())
        {
            game.Start();
            game.Run("key Return");
            // FadeOut(0, 0) fades at once. alphaWhenDone starts at -1, so a callback that never
            // fires fails the test, and the alpha read inside OnFadeOut must already be 0.
            var fade = new Alpha(Gui.TitleScrn.titleScreenMenu.GetContainer());
            var alphaWhenDone = -1.0;
            fade.OnFadeOut = () => alphaWhenDone = fade.GetCurrAlpha();
            fade.FadeOut(0, 0);
            game.Run("frames 3");
            Assert.Equal(0, alphaWhenDone);
            Assert.Equal(0f, GameObject.Find("TitleScreen(Clone)/TitleScreenMenu(Clone)/Menu/Buttons/Button5/Label")
                .GetComponent<tk2dTextMesh>().color.a);
        }
    }

    [Fact]
    public void SplashEndsByItselfAndUnreadableOptionsFallBackToDefaults()
    {
        using (var game = new GameRun())
        {
            // Plain text in place of saved options cannot be read; the game must still start, with
            // default options.
            File.WriteAllText(Path.Combine(game.PersistentDataPath, "gameOptions.data"), "not options");
            game.Start();
            // With no key pressed the splash is still up after 179 frames and has given way to the
            // title two frames later.
            game.Run("frames 179");
            Assert.True(Gui.SplashScrn.IsShow());
            game.Run("frames 2");
            Assert.True(Gui.TitleScrn.IsShow());
            // The title menu comes up with its usual labels, QUIT on Button5.
            Assert.Contains("Button5/Label: QUIT", game.Screen());
        }
    }
}
