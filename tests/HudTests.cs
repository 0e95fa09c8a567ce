/*
 * The constructor starts the game and gives GameController a Gui container, which Dispose clears.
 * Create loads a prefab from Resources under Gui/Hud, parents it and returns its controller. Mesh
 * reads a child's text, and Clock joins title, minutes, separator and seconds into strings such as
 * "TIME: 01:01". The tests run frames and check the timer's countdown and callback, the
 * objective's typing, pulse and hiding, and the speech bubble's typing, wrapping and timeout.
 */
using System;
using Assets.Scripts.Controllers.Game;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The level's HUD pieces (timer, objective caption, an NPC's speech bubble) in a world that holds
/// the level's interface container, as a level scene does.
/// </summary>
public class HudTests : IDisposable
{
    private readonly GameRun _game = new GameRun();

    public HudTests()
    {
        _game.Start();
        GameController.Instance.GuiContainer = new GameObject("Gui");
    }

    public void Dispose()
    {
        GameController.Instance.GuiContainer = null;
        _game.Dispose();
    }

    private static T Create<T>(string prefab, GameObject parent) where T : Component
    {
        var go = (GameObject)Object.Instantiate(Resources.Load("Gui/Hud/" + prefab));
        go.transform.SetParent(parent.transform, false);
        return go.GetComponent<T>();
    }

    private static tk2dTextMesh Mesh(Component root, string path)
    {
        return root.transform.Find(path).GetComponent<tk2dTextMesh>();
    }

    private static string Clock(LevelTimerController timer)
    {
        return Mesh(timer, "Title/TitleText").text + " " + Mesh(timer, "Timer/MinText").text +
               Mesh(timer, "Timer/SeparatorText").text + Mesh(timer, "Timer/SecText").text;
    }

    [Fact]
    public void TimerCountsDownInItsColourAndCallsBackOnceAtZero()
    {
        var timer = Create<LevelTimerController>("LevelTimer", GameController.Instance.GuiContainer);
        timer.Init();
        Assert.False(timer.transform.Find("Timer").gameObject.activeSelf);
        var calls = 0;
        // Minutes come first, then seconds: 1 and 1 show 01:01.
        timer.SetLevelTimer(1, 1, () => calls++);
        Assert.True(timer.transform.Find("Timer").gameObject.activeSelf);
        Assert.Equal("TIME: 01:01", Clock(timer));

        _game.Run("frames 30");
        Assert.Equal("TIME: 01:00", Clock(timer));
        // The colour given as bytes 255, 0, 0, 255 compares equal to Color.red once applied, and
        // the shadow texts repeat the digits.
        timer.SetColor(new Color32(255, 0, 0, 255));
        _game.Run("frames 60");
        Assert.Equal("TIME: 00:59", Clock(timer));
        Assert.Equal("59", Mesh(timer, "Timer/SecShadow").text);
        Assert.Equal(Color.red, Mesh(timer, "Timer/SeparatorShadow").color);

        // At frame 3590 one second still shows and no call has come. By frame 3630 the clock reads
        // zero and the callback has run once; 60 more frames bring no second call.
        _game.Run("frames 3500");
        Assert.Equal("TIME: 00:01", Clock(timer));
        Assert.Equal(0, calls);
        _game.Run("frames 40");
        Assert.Equal("TIME: 00:00", Clock(timer));
        Assert.Equal(1, calls);
        _game.Run("frames 60");
        Assert.Equal(1, calls);
    }

    [Fact]
    public void ManualTimerMovesOnlyByDecreaseAndStopsAtZero()
    {
        var timer = Create<LevelTimerController>("LevelTimer", GameController.Instance.GuiContainer);
        timer.Init();
        timer.SetManualTimer(true);
        var calls = 0;
        timer.SetLevelTimer(10, () => calls++);
        // In manual mode, 120 frames change nothing. 10 less 0.5 leaves 9.5, shown as 00:09, so
        // shown seconds are rounded down.
        _game.Run("frames 120");
        timer.DecreaseTimer(0.5f);
        Assert.Equal("TIME: 00:09", Clock(timer));

        // A decrease past zero stops at 00:00 and calls back once; later decreases do nothing.
        timer.DecreaseTimer(20f);
        Assert.Equal("TIME: 00:00", Clock(timer));
        Assert.Equal(1, calls);
        timer.DecreaseTimer(1f);
        Assert.Equal("TIME: 00:00", Clock(timer));
        Assert.Equal(1, calls);
    }

    [Fact]
    public void ObjectiveTypesThreeCharactersAFramePulsesThenGoes()
    {
        var objective = Create<LevelObjectiveController>("LevelObjective", GameController.Instance.GuiContainer);
        var text = Mesh(objective, "ObjectiveText");
        objective.Init();
        objective.ShowObjectiveText("Kill the mayor");
        // Typing adds three uppercase characters a frame: 3 after one frame, 6 after two ("KILL
        // T"), and all 14 by the fifth frame.
        _game.Run("frames 1");
        Assert.Equal("KIL", text.text);
        _game.Run("frames 1");
        Assert.Equal("KILL T", text.text);
        _game.Run("frames 3");
        Assert.Equal("KILL THE MAYOR", text.text);

        // The text pulses down to half alpha and back while the caption is up.
        _game.Run("frames 16");
        Assert.Equal(0.5f, text.color.a, 3);
        _game.Run("frames 22");
        Assert.Equal(1f, text.color.a, 3);
        // The frames so far total 5 + 16 + 22 = 43, so this brings the count to
        // LevelObjectiveHideDelay + 11 with the caption still up. At LevelObjectiveHideDelay + 22
        // it has gone.
        _game.Run("frames " + (LevelManager.LevelObjectiveHideDelay - 32));
        Assert.True(objective.gameObject.activeSelf);
        _game.Run("frames 11");
        Assert.False(objective.gameObject.activeSelf);
    }

    [Fact]
    public void ObjectiveShowsASecondTextAfterItWasHiddenAndHidesAgain()
    {
        var objective = Create<LevelObjectiveController>("LevelObjective", GameController.Instance.GuiContainer);
        var text = Mesh(objective, "ObjectiveText");
        objective.Init();
        objective.ShowObjectiveText("Kill the mayor");
        // This is the same span after which the caption was gone in the test above.
        _game.Run("frames " + (LevelManager.LevelObjectiveHideDelay + 22));
        Assert.False(objective.gameObject.activeSelf);

        // A new text brings the hidden caption back; its 12 characters need four frames at three a
        // frame.
        objective.ShowObjectiveText("Find the key");
        _game.Run("frames 5");
        Assert.True(objective.gameObject.activeSelf);
        Assert.Equal("FIND THE KEY", text.text);
        objective.Hide();
        _game.Run("frames " + (LevelManager.LevelObjectiveHideDelay + 22));
        Assert.False(objective.gameObject.activeSelf);
    }

    [Fact]
    public void BubbleTypesTextOverTheNpcAndGoesAfterItsTimer()
    {
        var npc = new GameObject("Npc");
        var bubble = Create<DialogController>("DialogBubble", npc);
        var message = Mesh(bubble, "Message");
        bubble.Init();
        Assert.False(bubble.gameObject.activeSelf);

        bubble.ShowDialogTextAndRemoveOnTimer("Hello there");
        _game.Run("frames 1");
        Assert.True(bubble.gameObject.activeSelf);
        // Two characters a frame, so the 11 of "Hello there" are complete within six frames; a
        // single line gives the background a height of 11.
        Assert.Equal("HE", message.text);
        _game.Run("frames 5");
        Assert.Equal("HELLO THERE", message.text);
        Assert.Equal(11f, bubble.transform.Find("Bg").GetComponent<tk2dSlicedSprite>().dimensions.y);

        // At frame 220 the bubble is still up; by frame 260 it has gone and its text is cleared.
        _game.Run("frames 214");
        Assert.True(bubble.gameObject.activeSelf);
        _game.Run("frames 40");
        Assert.False(bubble.gameObject.activeSelf);
        Assert.Equal("", message.text);
    }

    [Fact]
    public void BubbleIgnoresALineWhileShownAndWrapsALongOneAtThirtyCharacters()
    {
        var bubble = Create<DialogController>("DialogBubble", new GameObject("Npc"));
        var message = Mesh(bubble, "Message");
        bubble.Init();
        bubble.ShowDialogTextAndRemoveOnTimer("Hi");
        // A line sent while another is showing is dropped, so only HI is typed.
        bubble.ShowDialogTextAndRemoveOnTimer("Ignored");
        _game.Run("frames 2");
        Assert.Equal("HI", message.text);
        _game.Run("frames 230");
        Assert.False(bubble.gameObject.activeSelf);

        // The text wraps after 30 characters, "WAIT FOR ME, I AM COMING WITH " including its
        // trailing space. The 43 characters fit in 25 frames at two a frame, and two lines double
        // the background height to 22.
        bubble.ShowDialogTextAndRemoveOnTimer("Wait for me, I am coming with you right now");
        _game.Run("frames 25");
        Assert.Equal("WAIT FOR ME, I AM COMING WITH \nYOU RIGHT NOW", message.text);
        Assert.Equal(22f, bubble.transform.Find("Bg").GetComponent<tk2dSlicedSprite>().dimensions.y);
    }
}
