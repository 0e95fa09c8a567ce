/*
 * Tests Twitch play against a local chat server: the options popup on the title, the IRC login and
 * announcements at level start, reconnection, and the vote rounds on the TwitchInteractionPanel.
 * PlayTwitchLevel saves options pointing the game at that server and plays a level with four
 * twitch triggers. Viewer opens its own IRC connection to cast votes. The server answers on other
 * threads, so Until runs single frames until a condition holds or ten seconds pass. Dispose
 * restores the static Config server and port, then disposes the game and the server.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using App.View;
using Assets.Scripts.Config;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game.TriggerController;
using Servers;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// Twitch play: the config popup and its options, the chat connection at the level start, the
/// vote rounds.
/// </summary>
public class TwitchChatTests : IDisposable
{
    /// <summary>
    /// Made per test, as xUnit builds the class for every fact; its Port is the one the game and
    /// viewers connect to.
    /// </summary>
    private readonly ChatServer _chat = new ChatServer(0);
    private readonly GameRun _game = new GameRun();
    /// <summary>
    /// Config.TwitchChatServer and TwitchChatPort are static, so their values are kept here for
    /// Dispose to put back whatever a test changes.
    /// </summary>
    private readonly string _chatServer = Config.TwitchChatServer;
    private readonly int _chatPort = Config.TwitchChatPort;
    /// <summary>
    /// Paths into the Twitch popup: the settings fields and the rows of the duration menu.
    /// </summary>
    private const string Popup = "TitleScreen(Clone)/PopUpWindowTwitch(Clone)/";
    private const string Fields = Popup + "TwitchSettingsScreen/Camera/BoardPanel/ObjectPanel/";
    private const string Rows = Popup + "MenuContainer/TwitchEventDurationMenu(Clone)/Menu/Buttons/";

    public void Dispose()
    {
        Config.TwitchChatServer = _chatServer;
        Config.TwitchChatPort = _chatPort;
        _game.Dispose();
        _chat.Dispose();
    }

    private static T Field<T>(string name) where T : Component
    {
        // GameObject.Find returns only active objects, so the popup has to be open.
        return GameObject.Find(Fields + name).GetComponent<T>();
    }

    private static string Duration(int row)
    {
        // Reads the value a duration row shows in its submenu, such as "02:30".
        return GameObject.Find(Rows + "Button" + row + "/Submenu/Label").GetComponent<tk2dTextMesh>().text;
    }

    private void OpenPopup()
    {
        // Return leaves the splash, two downs reach OPTIONS and Return opens it; four more downs
        // and Return then open the Twitch popup.
        _game.Run("key Return", "key DownArrow", "key DownArrow", "key Return",
            "key DownArrow", "key DownArrow", "key DownArrow", "key DownArrow", "key Return");
    }

    /// <summary>
    /// Saves options with Twitch on for the streamer "streamer", the chat announcements on and one
    /// minute rounds and pauses, then plays the first level, whose scene holds four level events
    /// offered to the votes, each with an inactive object that it shows.
    /// </summary>
    private void PlayTwitchLevel(bool offline)
    {
        // StartWithTwitch returns the options to set up, and SaveGameOptions writes them before
        // the level is played.
        var options = _game.StartWithTwitch(_chat.Port);
        options.SetTwitchOfflineEnable(offline);
        options.SetTwitchChatEnable(true);
        // Durations are mm:ss; the popup test reads "02:30" back as 150 seconds, 2 * 60 + 30.
        options.SetTwitchVoteDuration("01:00");
        options.SetTwitchPauseDuration("01:00");
        options.SaveGameOptions();
        _game.PlayLevel(level =>
        {
            // Each trigger is named after its event, with TriggerType twitch, TriggerValue the
            // lower-case name and AvailableForTwitch on, so the votes can offer it.
            foreach (var name in new[] { "Blackout", "Police", "Fire", "Party" })
            {
                var listener = new GameObject(name).AddComponent<TriggerListener>();
                listener.transform.SetParent(level.transform, false);
                listener.Name = name;
                listener.TriggerType = "twitch";
                listener.TriggerValue = name.ToLower();
                listener.AvailableForTwitch = true;
                new GameObject(name + "Event").transform.SetParent(listener.transform, false);
                // The child NameEvent starts inactive; Shown finds it only once the trigger has
                // activated it.
                listener.transform.GetChild(0).gameObject.SetActive(false);
            }
        });
    }

    /// <summary>
    /// Runs frames until the condition holds, as the stand-in servers answer on their own threads.
    /// </summary>
    private void Until(Func<bool> condition)
    {
        // Each pass sleeps a millisecond for the server threads and runs one frame; the assert
        // fails the test after ten seconds instead of looping forever.
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            // Checked before each frame, so a condition that never holds ends the test here rather
            // than hanging.
            Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
            Thread.Sleep(1);
            _game.Run("frames 1");
        }
    }

    private string[] Said(string nick)
    {
        // Lines are logged as "nick: command". For PRIVMSG lines this keeps the text after the
        // colon found from just past "nick: ", so "streamer: PRIVMSG #streamer :VOTE NOW!" gives
        // "VOTE NOW!".
        return _chat.Lines().Where(e => e.StartsWith(nick + ": PRIVMSG")).Select(e => e.Substring(e.IndexOf(':', nick.Length + 2) + 1)).ToArray();
    }

    private static string Panel(string path)
    {
        // Text of one part of the vote panel: Info, or ActionN/Title and ActionN/Progress for
        // option N.
        return GameObject.Find("AssetRoot/Gui/TwitchInteractionPanel/Clip/" + path).GetComponent<tk2dTextMesh>().text;
    }

    private static string[] Titles()
    {
        // The three options on offer, titled in the form "1. BLACKOUT".
        return new[] { Panel("Action0/Title"), Panel("Action1/Title"), Panel("Action2/Title") };
    }

    private static string[] Progress()
    {
        return new[] { Panel("Action0/Progress"), Panel("Action1/Progress"), Panel("Action2/Progress") };
    }

    /// <summary>
    /// The level event of a panel title such as "2. POLICE".
    /// </summary>
    private static string EventOf(string title)
    {
        // Keeps the letter after "2. " and lower-cases the rest: "2. POLICE" gives "Police", the
        // listener's name.
        return title.Substring(3, 1) + title.Substring(4).ToLower();
    }

    private static bool Shown(string levelEvent)
    {
        // True only once the trigger has activated its event child, since Find skips inactive
        // objects.
        return GameObject.Find("AssetRoot/Level/" + levelEvent + "/" + levelEvent + "Event") != null;
    }

    [Fact]
    public void ConfigPopupEditsTheOptionsSaveKeepsThemCancelDropsThem()
    {
        _game.Start();
        var urls = new List<string>();
        // OpenURLHandler is replaced to collect the URLs the game asks to open.
        Engine.OpenURLHandler = urls.Add;
        OpenPopup();
        Assert.True(Gui.TitleScrn.twitchConfigPopup.IsShow());
        Assert.Contains(Popup + "TextMesh: LET YOUR TWITCH VIEWERS VOTE IN CHAT", _game.Screen());
        // Three toggles are flipped and the name and token typed; the name is read back
        // lower-cased after saving.
        _game.Run("click " + Fields + "EnableToggle", "click " + Fields + "AnnounceEventsToggle",
            "click " + Fields + "TwitchOnTopToggle");
        _game.Run("type " + Fields + "TwitchNameInput StreamerOne", "type " + Fields + "OAuthInput oauth:abc");
        // Row 0's first choice gives 02:30; row 1's first choice, clicked twice, leaves 02:00.
        _game.Run("click " + Rows + "Button0/Submenu/Buttons/Button0", "click " + Rows + "Button1/Submenu/Buttons/Button0",
            "click " + Rows + "Button1/Submenu/Buttons/Button0");
        Assert.Equal(new[] { "02:30", "02:00" }, new[] { Duration(0), Duration(1) });
        _game.Run("click " + Fields + "OAuthButton");
        Assert.Equal(new[] { "http://twitchapps.com/tmi/" }, urls);
        // OAuthButton asks for one URL, and nothing is saved before Button1 closes the popup:
        // IsTwitchEnable is still false.
        Assert.False(GameOptionsController.Instance.IsTwitchEnable());
        _game.Run("click " + Popup + "MenuContainer/TitleScreenQuitMenu(Clone)/Menu/Buttons/Button1");
        Assert.False(Gui.TitleScrn.twitchConfigPopup.IsShow());

        // A fresh Start reads the saved options back, the durations as 150 and 120 seconds.
        _game.Start();
        var options = GameOptionsController.Instance;
        Assert.Equal(new object[] { true, false, false, true, true, "streamerone", "oauth:abc", 150, 120 },
            new object[] { options.IsTwitchEnable(), options.IsTwitchOfflineEnable(), options.IsTwitchExpandedMode(),
                options.IsTwitchChatEnable(), options.IsTwitchPositionTopEnable(), options.TwitchNickName,
                options.TwitchOauth, options.GetTwitchVoteDurationInt(), options.GetTwitchPauseDurationInt() });
        OpenPopup();
        Assert.True(Field<UIToggle>("EnableToggle").value);
        Assert.Equal("streamerone", Field<UIInput>("TwitchNameInput").value);
        Assert.Equal("02:30", Duration(0));
        // These changes are dropped by Button0, so the next Start still has the values saved
        // before.
        _game.Run("click " + Fields + "EnableToggle", "click " + Fields + "OfflineModeToggle");
        _game.Run("type " + Fields + "TwitchNameInput Other");
        _game.Run("click " + Popup + "MenuContainer/TitleScreenQuitMenu(Clone)/Menu/Buttons/Button0");
        Assert.False(Gui.TitleScrn.twitchConfigPopup.IsShow());

        _game.Start();
        Assert.True(GameOptionsController.Instance.IsTwitchEnable());
        Assert.False(GameOptionsController.Instance.IsTwitchOfflineEnable());
        Assert.Equal("streamerone", GameOptionsController.Instance.TwitchNickName);
    }

    [Fact]
    public void LevelStartJoinsTheChannelAnnouncesTheVoteAndRetriesALostConnection()
    {
        PlayTwitchLevel(false);
        // Waits until the game has spoken twice in the channel, the two announcements.
        Until(() => Said("streamer").Length == 2);
        // The login sends PASS, masked in the log, then NICK, then joins the streamer's channel.
        Assert.Equal(new[] { "*: PASS ***", "*: NICK streamer", "streamer: JOIN #streamer" }, _chat.Lines().Take(3));
        Assert.Equal(new[] { "NEW EVENT, VOTE NOW!", "Place your votes in the chat! Use 1, 2, or 3 to vote" }, Said("streamer"));
        Assert.Equal("VOTE NOW!", Panel("Info"));

        // After DropClients and 330 frames the panel shows DISCONNECTED, and the game later joins
        // the channel a second time on its own.
        _chat.DropClients();
        _game.Run("frames 330");
        Assert.Equal("DISCONNECTED", Panel("Info"));
        Until(() => _chat.Lines().Count(e => e == "streamer: JOIN #streamer") == 2);
        // A vote for 2 on the new connection counts: Action1, the second option, reaches 100% with
        // one voter.
        using (var viewer = new Viewer(_chat.Port, "alice"))
        {
            viewer.Say("2");
            Until(() => Panel("Action1/Progress") == "100%");
        }
    }

    [Fact]
    public void ViewersVoteOnceEachWithTheirFirstOptionTheWinnerFiresAndThePauseHolds()
    {
        PlayTwitchLevel(false);
        Until(() => Said("streamer").Length == 2);
        var titles = Titles();
        var names = titles.Select(e => e.Substring(3)).ToArray();
        // Titles are numbered 1 to 3 and name three different events out of the four.
        Assert.Equal(new[] { "1. ", "2. ", "3. " }, titles.Select(e => e.Substring(0, 3)));
        Assert.Equal(3, names.Intersect(new[] { "BLACKOUT", "POLICE", "FIRE", "PARTY" }).Count());
        var second = EventOf(titles[1]);

        using (var alice = new Viewer(_chat.Port, "alice"))
        using (var bob = new Viewer(_chat.Port, "bob"))
        using (var carol = new Viewer(_chat.Port, "carol"))
        {
            // Only a viewer's first valid vote counts and Bob votes by event name. Option 2 gets
            // Alice and Bob and option 3 Carol, so of three voters 2 give 66% and 1 gives 33%.
            alice.Say("2");
            bob.Say(second);
            alice.Say("3");
            carol.Say("hello");
            carol.Say("3");
            Until(() => Progress().SequenceEqual(new[] { "0%", "66%", "33%" }));
            // A vote fires nothing before the round ends.
            Assert.False(Shown(second));

            // After 3560 frames the round is over: option 2 wins, is announced by its listener
            // name and its event alone is shown, with Action1's ActiveBg present.
            _game.Run("frames 3560");
            Until(() => Said("streamer").Length == 3);
            Assert.Equal("EVENT ACTIVATED! " + second, Said("streamer")[2]);
            Assert.True(Shown(second));
            Assert.Equal(1, new[] { "Blackout", "Police", "Fire", "Party" }.Count(Shown));
            Assert.Equal("EVENT ACTIVATED!", Panel("Info"));
            Assert.True(GameObject.Find("AssetRoot/Gui/TwitchInteractionPanel/Clip/Action1/ActiveBg") != null);

            // During the pause votes are ignored: after Bob's vote and 3500 frames the titles and
            // percentages are unchanged.
            bob.Say("1");
            Thread.Sleep(50);
            _game.Run("frames 3500");
            Assert.Equal(titles, Titles());
            Assert.Equal(new[] { "0%", "66%", "33%" }, Progress());
            // 150 frames later a new round starts with zero votes and without the event that just
            // fired.
            _game.Run("frames 150");
            Assert.Equal("VOTE NOW!", Panel("Info"));
            Assert.DoesNotContain(names[1], Titles().Select(e => e.Substring(3)));
            Assert.Equal(new[] { "0%", "0%", "0%" }, Progress());
        }
    }

    [Fact]
    public void OfflineModeVotesByItselfForAnyOptionWithoutTheChat()
    {
        PlayTwitchLevel(true);
        // In offline mode one option already has 100% at level start, with no viewer connected.
        var voted = Array.IndexOf(Progress(), "100%");
        Assert.NotEqual(-1, voted);
        var levelEvent = EventOf(Titles()[voted]);
        // The time bar empties over the options' one minute round.
        _game.Run("frames 3590");
        // After 3590 frames of the one-minute round, the progress bar's x scale is at most 0.01.
        Assert.InRange(GameObject.Find("AssetRoot/Gui/TwitchInteractionPanel/Clip/ProgressBar").transform.localScale.x, 0f, 0.01f);
        _game.Run("frames 30");
        Assert.Equal("EVENT ACTIVATED!", Panel("Info"));
        Assert.True(Shown(levelEvent));

        // Each start seeds the stand-in's Random, so the rounds draw the same votes every run.
        var votes = new List<int> { voted };
        // Each pass waits in 60-frame steps for the next round, records the option that got the
        // automatic vote and runs past that round.
        while (votes.Count < 6)
        {
            while (Panel("Info") != "VOTE NOW!")
                _game.Run("frames 60");
            votes.Add(Array.IndexOf(Progress(), "100%"));
            _game.Run("frames 3660");
        }
        // Over six rounds the third option was picked at least once, and no line reached the chat
        // server.
        Assert.Contains(2, votes);
        Assert.Empty(_chat.Lines());
    }

    /// <summary>
    /// A viewer of the chat stand-in: joins the streamer's channel and says lines there.
    /// </summary>
    private class Viewer : IDisposable
    {
        /// <summary>
        /// The writer sends CRLF-terminated lines and flushes each one at once, so a vote reaches
        /// the server before the test waits on it.
        /// </summary>
        private readonly TcpClient _tcp;
        private readonly StreamWriter _writer;

        public Viewer(int port, string nick)
        {
            // Connects to the loopback address, then sends NICK and joins #streamer without a PASS
            // line.
            _tcp = new TcpClient("127.0.0.1", port);
            _writer = new StreamWriter(_tcp.GetStream()) { NewLine = "\r\n", AutoFlush = true };
            _writer.WriteLine("NICK " + nick);
            _writer.WriteLine("JOIN #streamer");
        }

        public void Say(string text)
        {
            // The game reads text such as "2" or an event name in this line as a vote.
            _writer.WriteLine("PRIVMSG #streamer :" + text);
        }

        public void Dispose()
        {
            _tcp.Close();
        }
    }
}
