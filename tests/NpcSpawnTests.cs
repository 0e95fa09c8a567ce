/*
 * Plays levels built from NPC spawners and checks the NPCs they create, the kill counter and the
 * win, dialog bubbles and sounds, and the teardown of NPCs. Each test passes its own spawner
 * layout to GameRun.PlayLevel and then reads NPCs from the static NpcController lists, filtered by
 * AI type. The counter and other texts are checked in the rendered screen dump. Dispose clears the
 * static NPC list and cache, because they outlive the GameRun.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Scripts.Char;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Npc;
using Assets.Scripts.Weapons;
using UnityEngine;
using Xunit;
using AiType = NpcAiController.NpcAiTypeE;

/// <summary>
/// A level's NPCs from its spawners to the win and the teardown: the first level of a new
/// campaign, whose scene holds the interface container and NPC spawners under AssetRoot/Level, as
/// a level scene does. Player 1 plays the class a level gives by default, Common.
/// </summary>
public class NpcSpawnTests : IDisposable
{
    private readonly GameRun _game = new GameRun();

    public void Dispose()
    {
        NpcController.DestroyAllNpc();
        NpcController.GetNpcCacheDict().Clear();
        _game.Dispose();
    }

    /// <summary>
    /// Filters by AI type over the live list of NpcController and returns a copy, so later kills do
    /// not change the result.
    /// </summary>
    private static List<NpcBase> Npcs(AiType type)
    {
        return NpcController.GetNpcList().Where(e => e.StatusData.NpcAiType == type).ToList();
    }

    private static Transform Bubble(NpcBase npc)
    {
        // The bubble is a clone that is parented to the NPC's clip. Null means no bubble was
        // shown.
        return npc.GetNpcCompsData().Clip.transform.Find("DialogBubble(Clone)");
    }

    [Fact]
    public void SpawnersCreateTheirNpcsWithTheirTypeAndTheCounterShowsTheCiviliansToKill()
    {
        _game.PlayLevel(level =>
        {
            // Three Normal guests, one cop, one doctor and the player make the six NPCs counted
            // below. Only the three Normal guests count as civilians to kill.
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(100, 50), 3);
            GameRun.AddSpawner(level, "Guest", AiType.Cop, new Vector2(-40, 0));
            GameRun.AddSpawner(level, "Guest", AiType.Doctor, new Vector2(-60, 0));
            GameRun.AddSpawner(level, "Player", AiType.Player, Vector2.zero);
        });

        Assert.Equal(6, NpcController.GetNpcCount());
        Assert.Equal(3, NpcController.GetLiveKillableNpcCount());
        Assert.Contains("MainScreenScore(Clone)/CounterText: 0/3", _game.Screen());
        var container = GameObject.Find("AssetRoot/Level/NpcContainer").transform;
        Assert.All(Npcs(AiType.Normal), e =>
        {
            // All three guests from the one spawner stand on its exact point, at a z of 90.
            Assert.Equal(new Vector3(100, 50, 90), e.GetReyCastPosition());
            Assert.Same(container, e.GetNpcCompsData().Clip.transform.parent);
            // Each AI component points back at the NPC that owns it.
            Assert.Same(e, e.BaseAiComp.Npc);
        });

        var player = NpcController.GetPlayer(1);
        Assert.True(player.StatusData.IsPlayer);
        Assert.IsType<CharLogic>(player.BaseAiComp);
        Assert.Equal(NpcStatusData.PlayerTypeE.Common, player.StatusData.PlayerType);
        Assert.Equal(Weapon.WeaponTypeE.Knife, player.CurrWeapon.WeaponType);

        var cop = NpcController.GetCop();
        Assert.Same(Npcs(AiType.Cop).Single(), cop);
        // The cop is listed as immune to the knife, which is the player's starting weapon checked
        // above.
        Assert.Contains(Weapon.WeaponTypeE.Knife, cop.StatusData.WeaponImmuneList);
        Assert.Same(Npcs(AiType.Doctor).Single(), NpcController.GetSpecList(AiType.Doctor).Single());
    }

    [Fact]
    public void KillingTheLastCountedCivilianWinsTheLevelAndThePlayerDances()
    {
        _game.PlayLevel(level =>
        {
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(50, 0), 2);
            GameRun.AddSpawner(level, "Guest", AiType.Cop, new Vector2(-50, 0));
            GameRun.AddSpawner(level, "Player", AiType.Player, Vector2.zero);
        });
        var guests = Npcs(AiType.Normal);

        NpcController.KillNpc(guests[0]);
        // A second kill of a dead NPC is not counted again, and killing the cop does not count at
        // all. That leaves 1 of 2 and no win.
        NpcController.KillNpc(guests[0]);
        NpcController.KillNpc(NpcController.GetCop());
        Assert.True(guests[0].StatusData.IsDead);
        Assert.Equal(1, NpcController.GetLiveKillableNpcCount());
        Assert.Contains("CounterText: 1/2", _game.Screen());
        Assert.False(GameController.Instance.IsWinGame);

        // A hidden player comes out of hiding for the win.
        NpcController.GetPlayer(1).StatusData.PlayerIsHidden = true;
        NpcController.KillNpc(guests[1]);
        Assert.Contains("CounterText: 2/2", _game.Screen());
        Assert.True(GameController.Instance.IsWinGame);
        Assert.False(NpcController.GetPlayer(1).StatusData.PlayerIsHidden);
        // On the win the player loses control and plays the Dance clip.
        Assert.False(GameController.Instance.PlayerCanControll);
        Assert.Equal("Dance", NpcController.GetPlayer(1).GetNpcCompsData().AnimatorComp.CurrentClipName);
    }

    [Fact]
    public void WithNoPlayerInPlayTheLastKillDoesNotWin()
    {
        _game.PlayLevel(level =>
        {
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(50, 0));
            GameRun.AddSpawner(level, "Player", AiType.Player, Vector2.zero);
        });

        // An arrested player counts as not being in play. The last civilian dies and the counter
        // reaches 0, but no win follows.
        NpcController.GetPlayer(1).StatusData.IsArrested = true;
        NpcController.KillNpc(Npcs(AiType.Normal).Single());
        Assert.Equal(0, NpcController.GetLiveKillableNpcCount());
        Assert.False(GameController.Instance.IsWinGame);
    }

    [Fact]
    public void CharDialogShowsABubbleOnTheNpcSoundDialogPlaysThereAndFloodLinesAreDropped()
    {
        _game.PlayLevel(level =>
        {
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(30, 0));
            GameRun.AddSpawner(level, "Guest", AiType.Civil, new Vector2(300, 0));
            GameRun.AddSpawner(level, "Player", AiType.Player, Vector2.zero);
        });
        var near = Npcs(AiType.Normal).Single();
        var far = Npcs(AiType.Civil).Single();
        // The private _dialogFilter field is set to 0 through reflection, and the finally block
        // restores it. The NpcController instance outlives the test, so the field's value would
        // otherwise carry into later tests.
        var dialogFilter = typeof(NpcController).GetField("_dialogFilter", BindingFlags.Instance | BindingFlags.NonPublic);
        var savedFilter = dialogFilter.GetValue(NpcController.Instance);
        dialogFilter.SetValue(NpcController.Instance, 0f);
        try
        {
            // near stands 30 units from the player and far stands 300 units away, on either side
            // of the 100 unit flood limit checked below.
            NpcController.PlayCharDialog(near, "Nice party", false);
            // Within 30 frames of the last line, a line with that delay is dropped.
            NpcController.PlayCharDialog(far, "Too soon", false, 30);
            _game.Run("frames 10");
            // The bubble shows the line in upper case.
            Assert.Equal("NICE PARTY", Bubble(near).Find("Message").GetComponent<tk2dTextMesh>().text);
            Assert.Null(Bubble(far));

            // A flood line is dropped when a player is more than 100 units away.
            _game.Run("frames 30");
            NpcController.PlayCharDialog(far, "Over here", true);
            Assert.Null(Bubble(far));

            // A flood sound at that distance is not played. The same sound without the flood flag
            // plays and is parented to the NPC's clip.
            NpcController.PlaySoundDialog(far, new[] { "S_SCREAM" }, true);
            Assert.Null(GameRun.Sound("scream"));
            NpcController.PlaySoundDialog(far, new[] { "S_SCREAM" }, false);
            var scream = GameRun.Sound("scream");
            Assert.True(scream.isPlaying);
            Assert.Same(far.GetNpcCompsData().Clip.transform, scream.transform.parent);
        }
        finally
        {
            dialogFilter.SetValue(NpcController.Instance, savedFilter);
        }
    }

    [Fact]
    public void DestroyAllNpcStopsThePeriodicChecksAndQuittingTheLevelRemovesEveryNpc()
    {
        _game.PlayLevel(level =>
        {
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(50, 0), 2);
            GameRun.AddSpawner(level, "Guest", AiType.Cop, new Vector2(-50, 0));
        });
        // The interaction check clears every NPC's signs each 0.3 s while it runs.
        var guest = Npcs(AiType.Normal)[0];
        guest.StatusData.IsTarget = true;
        _game.Run("frames 30");
        Assert.False(guest.StatusData.IsTarget);

        NpcController.DestroyAllNpc();
        Assert.Equal(0, NpcController.GetNpcCount());
        Assert.Empty(NpcController.GetSpecList());
        Assert.Null(NpcController.GetCop());
        // An NPC created after DestroyAllNpc keeps its flag for 30 frames, which shows that the
        // check was stopped.
        var marker = NpcController.CreateNpc(Vector2.zero, (GameObject)Resources.Load("Npc/Guest"), AiType.Normal, null, null);
        marker.StatusData.IsTarget = true;
        _game.Run("frames 30");
        Assert.True(marker.StatusData.IsTarget);

        // Quitting brings back the title screen and leaves no NPCs in the list.
        _game.QuitLevel();
        Assert.True(App.View.Gui.TitleScrn.IsShow());
        Assert.Equal(0, NpcController.GetNpcCount());
    }
}
