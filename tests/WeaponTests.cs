using System;
using System.Linq;
using Assets.Scripts.Config;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.ParticlesSystem;
using Assets.Scripts.Npc;
using Assets.Scripts.Weapons;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using AiType = NpcAiController.NpcAiTypeE;

/// <summary>
/// Attacks, weapon effects and weapon instances in the first level of a new campaign, whose scene
/// holds the interface container, the level's NPC and object containers, the NpcCompsFarm prefab
/// and NPC spawners, as a level scene does. Player 1 plays the Common class (a knife).
/// </summary>
public class WeaponTests : IDisposable
{
    private readonly GameRun _game = new GameRun();

    public void Dispose()
    {
        DamageController.DestroyAllWeaponInst();
        NpcController.DestroyAllNpc();
        NpcController.GetNpcCacheDict().Clear();
        NpcCompsFarm.Instance = null;
        Config.OpenCharacters = false;
        _game.Dispose();
    }

    /// <summary>
    /// Opens the level with the player at the origin, a guest at each position and one more guest
    /// far away, so that no kill here ends the level.
    /// </summary>
    private void PlayLevel(params Vector2[] guests)
    {
        PlayLevelAs(NpcStatusData.PlayerTypeE.Common, guests);
    }

    /// <summary>
    /// Opens the level as PlayLevel does, player 1 switched on the board to a bonus character
    /// (Config.OpenCharacters opens them all).
    /// </summary>
    private void PlayLevelAs(NpcStatusData.PlayerTypeE type, params Vector2[] guests)
    {
        Config.OpenCharacters = true;
        _game.Start();
        _game.Run("key Return", "key Return", "frames 1");
        _game.ChooseClass(type);
        _game.ChooseLevel(level =>
        {
            new GameObject("Objects").transform.SetParent(level.transform, false);
            Object.Instantiate(Resources.Load("Stuff/NpcCompsFarm"));
            GameRun.AddSpawner(level, "Player", AiType.Player, Vector2.zero);
            foreach (var position in guests.Concat(new[] { new Vector2(1000, 1000) }))
                GameRun.AddSpawner(level, "Guest", AiType.Normal, position);
        }, "key Return");
        Assert.Equal(type, Player.StatusData.PlayerType);
    }

    private static NpcBase Player
    {
        get { return NpcController.GetPlayer(1); }
    }

    private static NpcBase Guest(float x, float y)
    {
        return NpcController.GetNpcList().Single(e => e.GetReyCastPosition() == new Vector3(x, y, 90));
    }

    private static GameObject Instance(string name)
    {
        return GameObject.Find("AssetRoot/Level/Objects/" + name + "(Clone)");
    }

    /// <summary>
    /// A wall of the obstacle layer 11 between two points of the level.
    /// </summary>
    private static void AddWall(Vector2 position, Vector2 size, int layer = 11)
    {
        var wall = new GameObject("Wall");
        wall.layer = layer;
        wall.AddComponent<BoxCollider>().size = new Vector3(size.x, size.y, 100);
        wall.transform.position = new Vector3(position.x, position.y, 90);
    }

    [Fact]
    public void TheKnifeKillsTheNpcItReachesScoresAndCombosAndABloodyWeaponStartsTheBlood()
    {
        PlayLevel(new Vector2(15, 0), new Vector2(-15, 0), new Vector2(30, 0));
        var ahead = Guest(15, 0);
        var behind = Guest(-15, 0);
        var far = Guest(30, 0);

        _game.Run("key E");
        Assert.True(ahead.StatusData.IsDead);
        Assert.False(behind.StatusData.IsDead);
        Assert.False(far.StatusData.IsDead);
        Assert.Contains("ScoreText: 40", _game.Screen());
        Assert.Contains("AwardText: QUICK STAB +40", _game.Screen());
        Assert.DoesNotContain("ComboText", _game.Screen());

        // Turned round, the player stabs the one behind: a second kill within 3 s is a combo.
        Player.StatusData.IsFlipped = true;
        _game.Run("key E");
        Assert.True(behind.StatusData.IsDead);
        Assert.Contains("ScoreText: 80", _game.Screen());
        Assert.Contains("ComboText: COMBO X2", _game.Screen());
        Assert.False(GameRun.Sound("knife_kill").loop);
    }

    [Fact]
    public void TheWoodmansChainsawSplashesBloodAndEachStrokeCountsItsOwnVictims()
    {
        PlayLevelAs(NpcStatusData.PlayerTypeE.Woodman, new Vector2(20, 0), new Vector2(20, 0), new Vector2(20, 0), new Vector2(20, 0));
        _game.Run("key E");
        var blood = Instance("BloodSmash").GetComponent<ZennerelEmitter>();
        Assert.Equal(new Vector2(20, 0), (Vector2)blood.transform.position);
        Assert.True(blood.GetEmmState());
        _game.Run("frames 2");
        Assert.True(blood.CurrentParticleCount > 0);

        // Four single strokes are no multiple kill.
        _game.Run("key E", "key E", "key E");
        Assert.Equal(4, NpcController.GetNpcList().Count(e => e.StatusData.IsDead));
        Assert.DoesNotContain("MULTIPLE KILL", _game.Screen());
    }

    [Fact]
    public void AnAttackReachesOnlyNpcsInRangeOutsideTheMaskWithNothingOfItsLayersBetween()
    {
        PlayLevel(new Vector2(50, 0), new Vector2(-50, 0), new Vector2(0, 50), new Vector2(0, -50),
            new Vector2(130, 0));
        AddWall(new Vector2(25, 0), new Vector2(4, 40));
        AddWall(new Vector2(0, 25), new Vector2(40, 4), 0);
        var gas = new Weapon(Weapon.WeaponTypeE.GasExplosion);
        gas.MaskId.Add(Guest(0, -50).GetinstId());
        gas.MaskId.Add(Player.GetinstId());

        DamageController.PlayDamageInPosition(new Vector3(0, 0, 90), gas, null);
        Assert.False(Guest(50, 0).StatusData.IsDead);
        Assert.True(Guest(-50, 0).StatusData.IsDead);
        Assert.True(Guest(0, 50).StatusData.IsDead);
        Assert.False(Guest(0, -50).StatusData.IsDead);
        Assert.False(Guest(130, 0).StatusData.IsDead);
        Assert.False(Player.StatusData.IsDead);

        // An attacker must face its victim, unless it stands closer than 10.
        var close = Guest(130, 0);
        close.SetPostion(new Vector3(-8, 0, 90));
        Assert.True(DamageController.CanReachNpc(Player, close));
        close.SetPostion(new Vector3(-12, 0, 90));
        Assert.False(DamageController.CanReachNpc(Player, close));
        Player.StatusData.IsFlipped = true;
        Assert.True(DamageController.CanReachNpc(Player, close));
    }

    [Fact]
    public void EachDamageTypeActsAsTheWeaponSaysOnNpcsThatAreNotImmune()
    {
        PlayLevel(new Vector2(100, 0), new Vector2(200, 0), new Vector2(300, 0), new Vector2(400, 0));
        var guest = Guest(100, 0);
        var vampire = Guest(200, 0);
        vampire.StatusData.IsVampire = true;
        var immune = Guest(300, 0);
        StatusEffectController.AddUnique(immune, StatusEffectData.EffectTidE.MeleeWeaponsImmune);
        var calls = 0;

        // Stun: for the weapon's stun time (a baton: 500 ticks, 10 s), then it wears off.
        Assert.True(DamageController.AddDamageToNpc(guest, new Weapon(Weapon.WeaponTypeE.StunBaton)));
        Assert.True(guest.StatusData.IsStuned);
        _game.Run("frames 590");
        Assert.True(guest.StatusData.IsStuned);
        _game.Run("frames 20");
        Assert.False(guest.StatusData.IsStuned);

        // Kill, with the weapon's callbacks; an immune NPC is left alone.
        var knife = new Weapon(Weapon.WeaponTypeE.Knife);
        knife.OnKillList.Add(() => calls++);
        Assert.False(DamageController.AddDamageToNpc(immune, knife));
        Assert.False(immune.StatusData.IsDead);
        Assert.True(DamageController.AddDamageToNpc(guest, knife));
        Assert.True(guest.StatusData.IsDead);
        Assert.Equal(1, calls);

        // A weapon of no damage runs its callbacks only.
        var hide = new Weapon(Weapon.WeaponTypeE.HideBody);
        hide.OnKillList.Add(() => calls++);
        Assert.True(DamageController.AddDamageToNpc(immune, hide));
        Assert.Equal(2, calls);

        // A player's knife only stuns a vampire, and still kills the next guest; holy water makes it vanish in its blood.
        var stake = new Weapon(Weapon.WeaponTypeE.Knife) { PlayerOwner = true };
        Assert.True(DamageController.AddDamageToNpc(vampire, stake));
        Assert.False(vampire.StatusData.IsDead);
        Assert.True(vampire.StatusData.IsStuned);
        Assert.True(DamageController.AddDamageToNpc(Guest(400, 0), stake));
        Assert.True(Guest(400, 0).StatusData.IsDead);
        Assert.False(DamageController.AddDamageToNpc(immune, new Weapon(Weapon.WeaponTypeE.HollyWaterDamage)));
        Assert.True(DamageController.AddDamageToNpc(vampire, new Weapon(Weapon.WeaponTypeE.HollyWaterDamage)));
        Assert.True(vampire.StatusData.IsDead);
        Assert.False(vampire.GetNpcCompsData().Clip.activeSelf);
        Assert.Contains("AwardText: SLASH +50", _game.Screen());
        Assert.True(Instance("BloodTrace").GetComponent<ZennerelEmitter>().GetEmmState());

        // Immobilize holds a player for 600 ticks (12 s), and no one else.
        Assert.False(DamageController.AddDamageToNpc(immune, new Weapon(Weapon.WeaponTypeE.Immobilize)));
        Assert.True(DamageController.AddDamageToNpc(Player, new Weapon(Weapon.WeaponTypeE.Immobilize)));
        Assert.False(Player.StatusData.CanBeControlled);
        _game.Run("frames 730");
        Assert.True(Player.StatusData.CanBeControlled);

        // Smoke blinds an NPC and hides a player for 300 ticks (6 s); smoke again starts it over.
        var smoke = new Weapon(Weapon.WeaponTypeE.BlindingSmoke);
        Assert.True(DamageController.AddDamageToNpc(immune, smoke));
        Assert.True(DamageController.AddDamageToNpc(Player, smoke));
        _game.Run("frames 300");
        Assert.True(DamageController.AddDamageToNpc(immune, smoke));
        _game.Run("frames 300");
        Assert.NotNull(StatusEffectController.GetInList(immune, StatusEffectData.EffectTidE.Blind));
        Assert.Null(StatusEffectController.GetInList(Player, StatusEffectData.EffectTidE.Invisible));
        Assert.Null(StatusEffectController.GetInList(immune, StatusEffectData.EffectTidE.Invisible));
        _game.Run("frames 80");
        Assert.Null(StatusEffectController.GetInList(immune, StatusEffectData.EffectTidE.Blind));
    }

    [Fact]
    public void TheElectricSlickZapsTheNpcsOnItButNoPlayerThenGoesOutAndDestroyAllClearsIt()
    {
        PlayLevel(new Vector2(10, 0), new Vector2(0, 20), new Vector2(40, 0));
        Player.SetPostion(new Vector3(-10, 0, 90));

        DamageController.PlayDamageInPosition(new Vector3(20, 15, 90),
            new Weapon(Weapon.WeaponTypeE.KillElectricWithWaterSpot), Player);
        var slick = Instance("ElectricitySlickInst");
        Assert.Equal(new Vector2(0, 0), (Vector2)slick.transform.position);
        Assert.False(Guest(10, 0).StatusData.IsDead);

        // 15 ticks later it zaps once, and goes out 300 ticks after that.
        _game.Run("frames 20");
        Assert.True(Guest(10, 0).StatusData.IsDead);
        Assert.True(Guest(0, 20).StatusData.IsDead);
        Assert.False(Guest(40, 0).StatusData.IsDead);
        Assert.False(Player.StatusData.IsDead);
        Assert.True(slick.transform.Find("Flash").gameObject.activeSelf);
        Assert.True(GameRun.Sound("electricity").isPlaying);
        _game.Run("frames 370");
        Assert.False(slick.transform.Find("Flash").gameObject.activeSelf);
        Assert.Equal("Hide", slick.GetComponent<tk2dSpriteAnimator>().CurrentClipName);
        Assert.False(GameRun.Sound("electricity").isPlaying);

        DamageController.DestroyAllWeaponInst();
        _game.Run("frames 1");
        Assert.True(slick == null);
    }

    [Fact]
    public void TheBossGrenadeBouncesThenExplodesAndGoesWhenItsBlastIsOver()
    {
        PlayLevel(new Vector2(130, 0), new Vector2(120, 30), new Vector2(200, 0), new Vector2(100, 100));
        var boss = Guest(100, 100);

        DamageController.PlayDamageInPosition(new Vector3(100, 0, 90),
            new Weapon(Weapon.WeaponTypeE.BossGrenadeThrow), boss);
        var grenade = Instance("ExplosionGreandeInst");
        Assert.NotEqual(Vector3.zero, grenade.GetComponent<Rigidbody>().velocity);
        // A bounce as the engine reports it does not set the grenade off.
        grenade.SendMessage("OnCollisionEnter", new Collision());
        _game.Run("frames 100");
        Assert.False(Guest(130, 0).StatusData.IsDead);

        // 100 ticks after the throw it blasts everything within 40.
        _game.Run("frames 25");
        Assert.True(Guest(130, 0).StatusData.IsDead);
        Assert.True(Guest(120, 30).StatusData.IsDead);
        Assert.False(Guest(200, 0).StatusData.IsDead);
        Assert.False(boss.StatusData.IsDead);
        Assert.False(grenade.GetComponent<Renderer>().enabled);
        Assert.NotNull(GameRun.Sound("explosion_single_large_09"));
        _game.Run("frames 30");
        Assert.True(grenade == null);
    }

    [Fact]
    public void TheNinjaThrowsHisSmokeGrenadeWithTheItemKeyItBlindsNpcsAndHidesThePlayerInItsCloudThenClears()
    {
        PlayLevelAs(NpcStatusData.PlayerTypeE.Ninja, new Vector2(40, 0), new Vector2(100, 0));
        Player.ParamsData.SetLastForce(Vector3.right);
        _game.Run("frames 20");
        Assert.Contains("Player1/ItemSign/Text: NINJASMOKEGRANADE", _game.Screen());

        // The item key throws the held grenade.
        _game.Run("key F");
        var grenade = Instance("SmokeGrenadeInst");
        Assert.Equal(Vector3.right * 500f * Time.fixedDeltaTime, grenade.GetComponent<Rigidbody>().velocity);
        // The grenade stays where it lands (no dynamics); the player has stepped away from it.
        Player.SetPostion(new Vector3(-20, 0, 90));
        _game.Run("frames 125");
        Assert.NotNull(StatusEffectController.GetInList(Guest(40, 0), StatusEffectData.EffectTidE.Blind));
        Assert.Null(StatusEffectController.GetInList(Guest(100, 0), StatusEffectData.EffectTidE.Blind));
        Assert.NotNull(StatusEffectController.GetInList(Player, StatusEffectData.EffectTidE.Invisible));
        Assert.True(grenade.transform.Find("ParticlesEmitter").GetComponent<ZennerelEmitter>().GetEmmState());

        // The cloud stops after 300 ticks and the grenade goes once its last puff is gone.
        _game.Run("frames 360");
        Assert.False(grenade == null);
        _game.Run("frames 90");
        Assert.True(grenade == null);

        // The burst's sound went with the grenade it was put under; the next grenade's plays.
        Assert.Null(GameRun.Sound("explosion_gas"));
        _game.Run("key F", "frames 125");
        Assert.NotNull(GameRun.Sound("explosion_gas"));
    }

    [Fact]
    public void APausedLevelTakesNoKeysNorTheKeyThatResumesOrLeavesIt()
    {
        PlayLevelAs(NpcStatusData.PlayerTypeE.Hellsing, new Vector2(15, 0));

        // Escape pauses: F, the attack key and Return on CONTINUE make nothing.
        _game.Run("key Escape", "key F", "key E", "key Return", "frames 1");
        Assert.Null(Instance("HollyWaterInst"));
        Assert.False(Guest(15, 0).StatusData.IsDead);
        _game.Run("key F");
        Assert.NotNull(Instance("HollyWaterInst"));

        // Return on MAIN MENU throws no splash on the way to the title.
        var log = GameRun.Log(() =>
        {
            _game.QuitLevel();
            _game.Run("frames 200");
        });
        Assert.DoesNotContain("Exception", log);
        Assert.Null(GameRun.Sound("steam_hiss"));
    }

    [Fact]
    public void HolyWaterFadesInSteamsAndVanishesTheVampiresInItsSplashThenFadesOut()
    {
        PlayLevel(new Vector2(100, 20), new Vector2(100, -20), new Vector2(150, 0));
        Guest(100, 20).StatusData.IsVampire = true;
        Guest(150, 0).StatusData.IsVampire = true;

        DamageController.PlayDamageInPosition(new Vector3(100, 0, 90),
            new Weapon(Weapon.WeaponTypeE.HollyWaterBottle), Player);
        var splash = Instance("HollyWaterInst");
        Assert.Equal("FadeIn", splash.GetComponent<tk2dSpriteAnimator>().CurrentClipName);
        _game.Run("frames 125");
        Assert.True(Guest(100, 20).StatusData.IsDead);
        Assert.False(Guest(100, -20).StatusData.IsDead);
        Assert.False(Guest(150, 0).StatusData.IsDead);
        Assert.Contains("ScoreText: 50", _game.Screen());
        // The hiss plays once.
        Assert.False(GameRun.Sound("steam_hiss").loop);

        // 100 ticks on, it fades out (half a second) and is gone.
        _game.Run("frames 120");
        Assert.Equal("FadeOut", splash.GetComponent<tk2dSpriteAnimator>().CurrentClipName);
        _game.Run("frames 40");
        Assert.True(splash == null);
    }
}
