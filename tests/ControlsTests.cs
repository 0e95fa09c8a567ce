/*
 * Walks the title menus by key commands to the controls screen and reads its rows through Row. The
 * tests check rebinding, refusal of a key that is already taken, cancelling and reset, and that a
 * binding saved to keyboardMapping.data still holds after the game restarts. Keyboard finds the
 * live KeyboardInputMapper, so its bindings can be queried directly.
 */
using System.IO;
using System.Linq;
using App.View;
using Assets.Scripts.Controllers.Engine;
using StandIn;
using UnityEngine;
using Xunit;

public class ControlsTests
{
    private const KeyboardInputMapperData.KeyboardInputKeyE Main = KeyboardInputMapperData.KeyboardInputKeyE.Main;

    /// <summary>
    /// Splash, title down to OPTIONS, options down to CONTROLS.
    /// </summary>
    private static readonly string[] OpenControls =
        { "key Return", "key DownArrow", "key DownArrow", "key Return", "key DownArrow", "key Return" };

    /// <summary>
    /// A row's label, keys and note, with "*" before the selected row.
    /// </summary>
    private static string Row(int row)
    {
        var button = Gui.TitleScrn.gameControlsOptions.GetContainer().transform.Find("Menu/Buttons/Button" + row);
        var texts = new[] { "Label", "MainKey", "AltKey", "Note" }
            .Select(part => button.Find(part).GetComponent<tk2dTextMesh>().text);
        var selected = button.Find("Selected").gameObject.activeSelf ? "*" : "";
        // The parts are joined with spaces and trimmed, so an empty Note leaves no trailing space;
        // the brackets in expected rows mark the focused key column.
        return selected + string.Join(" ", texts).Trim();
    }

    private static KeyboardInputMapper Keyboard()
    {
        return Object.FindObjectOfType<KeyboardInputMapper>();
    }

    [Fact]
    public void KeyRebindFromTheOptionsIsSavedAndDrivesTheActionAfterARestart()
    {
        using (var game = new GameRun())
        {
            game.Start();
            game.Run(OpenControls);
            // Rows 0 to 10 are bindings; row 0 starts selected, with focus on its main key W.
            Assert.Equal("*WALKUP [W] UPARROW", Row(0));
            Assert.Equal("WALKDOWN S DOWNARROW", Row(1));
            Assert.Equal("USEITEM F RETURN", Row(10));

            // RightArrow moves focus to the alternate key and Return waits for a key. X plus one
            // frame then replaces UPARROW and writes the mapping file.
            game.Run("key RightArrow");
            Assert.Equal("*WALKUP W [UPARROW]", Row(0));
            game.Run("key Return");
            Assert.Equal("*WALKUP W PRESS A KEY", Row(0));
            game.Run("key X", "frames 1");
            Assert.Equal("*WALKUP W [X]", Row(0));
            Assert.True(File.Exists(Path.Combine(game.PersistentDataPath, "keyboardMapping.data")));

            // After the restart the saved binding is in force, so holding X gives a full upward
            // Vertical axis.
            game.Start();
            Engine.HoldKey(KeyCode.X);
            game.Run("frames 1");
            Assert.Equal(1f, Keyboard().GetAxis("Vertical"));
        }
    }

    [Fact]
    public void TakenKeyIsRefusedAndEscapeCancelsWhileMenuKeysWait()
    {
        using (var game = new GameRun())
        {
            game.Start();
            game.Run(OpenControls);
            // While the screen waits, DownArrow is taken as the new key rather than as navigation.
            // WALKDOWN already uses it, so it is refused and W stays.
            game.Run("key Return", "key DownArrow");
            Assert.Equal("*WALKUP [W] UPARROW KEY IS TAKEN: DOWNARROW", Row(0));
            Assert.Equal(KeyCode.W, Keyboard().GetKeyByAction(GameEventE.WalkUp, Main));

            // Escape cancels the wait without closing the controls screen.
            game.Run("key Return", "key Escape");
            Assert.Equal("*WALKUP [W] UPARROW", Row(0));
            Assert.True(Gui.TitleScrn.gameControlsOptions.IsShow());
        }
    }

    [Fact]
    public void ResetRestoresTheDefaultsAndBackReturnsToTheOptions()
    {
        using (var game = new GameRun())
        {
            game.Start();
            game.Run(OpenControls);
            game.Run("key Return", "key X");
            Assert.Equal(KeyCode.X, Keyboard().GetKeyByAction(GameEventE.WalkUp, Main));

            // Eleven steps from row 0 go past the last binding row, 10, to the reset entry.
            game.Run(Enumerable.Repeat("key DownArrow", 11).ToArray());
            game.Run("key Return");
            Assert.Equal("WALKUP W UPARROW", Row(0));

            // Escape leaves for the options list, where one DownArrow lands on CONTROLS, its
            // second entry.
            game.Run("key Escape", "key DownArrow");
            Assert.False(Gui.TitleScrn.gameControlsOptions.IsShow());
            Assert.Equal("VIDEO AND AUDIO *CONTROLS CREDITS LANGUAGE TWITCH CONFIG CUTSCENES BACK",
                game.Buttons(Gui.TitleScrn.optionsMenu));
        }
    }
}
