/*
 * Configures an NPC for an AI type. It records the type, attaches the matching AI component to the
 * NPC's clip object, then sets that type's status flags and status effects. For the player type it
 * also registers the NPC with NpcController, attaches the audio listener and calls
 * UpdatePlayerToType. That method reads the locally chosen player type from GameController and
 * sets the weapon, inventory items, animation library and kill-score callbacks. When save data
 * exists, the current level number adjusts the player further. Each call with a non-null NPC ends
 * in NpcController.AddToSpecList, after the switch has set the flags.
 */
using Assets.Scripts.Char;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Game.SaveGame;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Core;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Item;
using Assets.Scripts.Npc;
using Assets.Scripts.Weapons;
using BehaviorDesigner.Runtime;
using UnityEngine;

/// <summary>
/// Has only static members and keeps no state of its own; everything it changes lives on the
/// NpcBase, its StatusData and the shared controllers.
/// </summary>
public class NpcAiController
{
    /// <summary>
    /// Values are explicit and start at 1, so 0 is not a named member; an unnamed value matches no
    /// case in UpdateAiToType and gets only NpcBaseAi and the spec-list registration.
    /// </summary>
    public enum NpcAiTypeE
    {
        Normal = 1,
        Cop = 2,
        Static = 3,
        Player = 4,
        Security = 5,
        Creature = 6,
        Doctor = 7,
        SWAT = 8,
        Mario = 9,
        Fireman = 10,
        SpecialAgent = 11,
        PestControl = 12,
        PlayerBodyguard = 13,
        GoGoGirl = 14,
        Racer = 15,
        Civil = 16,
        DealerSwat = 17,
        Biker = 18,
        SimpleGirls = 19,
        BodyBilders = 20,
        Bear = 21,
        StaticCreature = 22,
        Butcher = 23,
        Alien = 24,
        Hellhound = 25,
        Occultist = 26,
        DogGuard = 27,
        PDCop = 28,
        Merchant = 29,
        GettoDealer = 30,
        GettoPolice = 31,
        Partner = 32,
        PDArrested = 33,
        BossMikeyFinal = 34
    }

    /// <summary>
    /// Flags are only ever assigned, never reset, so a flag not named in a type's case keeps
    /// whatever StatusData already held. Each call adds a new component with AddComponent, so
    /// calling it twice on one NPC attaches a second AI component.
    /// </summary>
    public static void UpdateAiToType(NpcBase npcBase, NpcAiTypeE type)
    {
        // A null NPC returns at once: no type, no component and no spec-list registration.
        if (npcBase == null)
        {
            return;
        }

        // The type is stored before AddComponent, so the new component's Awake, which Unity runs
        // inside AddComponent, can already read NpcAiType.
        npcBase.StatusData.NpcAiType = type;

        // Player gets CharLogic and every other type gets NpcBaseAi; both end up in BaseAiComp,
        // whose transform UpdatePlayerToType later reads to place the Hellsing spawner.
        if (type == NpcAiTypeE.Player)
        {
            npcBase.BaseAiComp = npcBase.GetNpcCompsData().Clip.AddComponent<CharLogic>();
        }
        else
        {
            npcBase.BaseAiComp = npcBase.GetNpcCompsData().Clip.AddComponent<NpcBaseAi>();
        }

        switch (type)
        {
            case NpcAiTypeE.Player:
                // Registration with NpcController happens before UpdatePlayerToType because that
                // method looks the player up again through NpcController.GetPlayer(PlayerId) to
                // reach its animator.
                NpcController.SetPlayer(npcBase);
                npcBase.SetPlayer();
                // The audio listener is parented to the player's clip object.
                AudioController.Instance.SetFixedListenerParent(
                npcBase.GetNpcCompsData().Clip.gameObject);
                UpdatePlayerToType(npcBase);
                // The workshop's play mode may run with no save.
                if (SaveGameController.Instance.GetSaveGameData() != null)
                    UpdatePlayerEffectsToLevel(npcBase, SaveGameController.Instance.GetSaveGameData().CurrentLevelNum);
                

                // Only when save data exists and its level number is 0 is body carrying turned
                // off; with no save, CanCarryBody keeps its prior value.
                if (SaveGameController.Instance.GetSaveGameData() != null
                    && SaveGameController.Instance.GetSaveGameData().CurrentLevelNum == 0)
                {
                    npcBase.StatusData.CanCarryBody = false;
                }
                break;

            // Merchant leaves IsKillable and IsStunable as they were and only turns off body
            // searching and dance reactions.
            case NpcAiTypeE.Merchant:
                npcBase.StatusData.IsMerchant = true;
                npcBase.StatusData.CanSearchBodies = false;
                npcBase.StatusData.CanReactToDance = false;
                npcBase.StatusData.IsSpecial = true;
                break;
            case NpcAiTypeE.Civil:
                npcBase.StatusData.IsKillable = true;
                npcBase.StatusData.IsStunable = true;
                npcBase.StatusData.IsCop = false;
                npcBase.StatusData.IsSpecial = false;
                break;
            // Bear, Biker, BodyBilders, Alien, Racer, GoGoGirl, SimpleGirls and Normal set nothing
            // here. They differ from one another only through the stored type and whatever reads
            // it elsewhere.
            case NpcAiTypeE.Bear:
                break;
            case NpcAiTypeE.Biker:
                break;
            case NpcAiTypeE.BodyBilders:
                break;
            // Cop is the only case that sets IsCop to true; every other case that touches IsCop
            // sets it false.
            case NpcAiTypeE.Cop:
                npcBase.StatusData.IsKillable = true;
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.IsCop = true;
                npcBase.StatusData.IsSpecial = true;

                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.MeleeWeaponsImmune );
                break;

            // Compared with Cop, PDCop is stunnable, not a cop, not special and cannot search
            // bodies, but it keeps melee immunity.
            case NpcAiTypeE.PDCop:
                npcBase.StatusData.IsKillable = true;
                npcBase.StatusData.IsStunable = true;
                npcBase.StatusData.IsCop = false;
                npcBase.StatusData.IsSpecial = false;
                npcBase.StatusData.CanSearchBodies = false;
                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.MeleeWeaponsImmune );
                break;
            // This is the only case that sets CanSearchBodies to true. EnableBodySearch is a
            // separate flag and is set false here.
            case NpcAiTypeE.PDArrested:
                npcBase.StatusData.IsKillable = true;
                npcBase.StatusData.IsStunable = true;
                npcBase.StatusData.IsCop = false;
                npcBase.StatusData.IsSpecial = false;
                npcBase.StatusData.CanSearchBodies = true;
                npcBase.StatusData.EnableBodySearch = false;
                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.MeleeWeaponsImmune );
                break;
            // Partner cannot be killed or stunned, and every interaction flag this method knows is
            // switched off.
            case NpcAiTypeE.Partner:
                npcBase.StatusData.IsKillable = false;
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.IsCop = false;
                npcBase.StatusData.IsSpecial = false;
                npcBase.StatusData.CanSearchBodies = false;
                npcBase.StatusData.EnableBodySearch = false;
                npcBase.StatusData.CanReactToDance = false;
                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.MeleeWeaponsImmune );
                break;
            case NpcAiTypeE.Alien:
                break;
            // DealerSwat sets exactly the same flags and effect as the SWAT case.
            case NpcAiTypeE.DealerSwat:
                npcBase.StatusData.IsKillable = true;
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.IsSWAT = true;
                npcBase.StatusData.IsSpecial = true;
                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.MeleeWeaponsImmune );
                break;
            // Fireman gets two immunities: melee weapons and fire.
            case NpcAiTypeE.Fireman:
                npcBase.StatusData.IsKillable = true;
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.IsCop = false;
                npcBase.StatusData.IsSpecial = true;
                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.MeleeWeaponsImmune );
                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.FireImmune );
                break;
            // Hellhound is the only case that sets IsImmuneToDamage. It registers with
            // NpcController.SetHellhound only after its flags are set.
            case NpcAiTypeE.Hellhound:
                npcBase.StatusData.IsKillable = false;
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.IsSpecial = true;
                npcBase.StatusData.CanReactToDance = false;
                npcBase.StatusData.IsImmuneToDamage = true;
                npcBase.StatusData.IsCreature = true;
                NpcController.SetHellhound( npcBase );
                break;
            case NpcAiTypeE.Mario:
                npcBase.StatusData.IsKillable = false;
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.IsSpecial = true;
                npcBase.StatusData.IsMario = true;
                break;
            // PestControl adds acid-trap smoke immunity on top of the melee immunity.
            case NpcAiTypeE.PestControl:
                npcBase.StatusData.IsKillable = true;
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.IsCop = false;
                npcBase.StatusData.IsSpecial = true;
                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.MeleeWeaponsImmune );
                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.AcidTrapSmokeImmune );
                break;
            // This is the only case that sets IsBodyguard. Unlike SWAT or Cop, the bodyguard stays
            // stunnable.
            case NpcAiTypeE.PlayerBodyguard:
                npcBase.StatusData.IsKillable = true;
                npcBase.StatusData.IsStunable = true;
                npcBase.StatusData.IsCop = false;
                npcBase.StatusData.IsBodyguard = true;
                npcBase.StatusData.IsSpecial = true;
                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.MeleeWeaponsImmune );
                break;
            case NpcAiTypeE.Doctor:
                npcBase.StatusData.IsKillable = false;
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.IsDoctor = true;
                npcBase.StatusData.IsSpecial = true;
                break;
            // Security is the only case that touches CanModifySusp. Killable and stunnable stay as
            // they were.
            case NpcAiTypeE.Security:
                npcBase.StatusData.CanModifySusp = false;
                npcBase.StatusData.IsSpecial = true;
                break;
            case NpcAiTypeE.Racer:
                break;
            case NpcAiTypeE.SpecialAgent:
                npcBase.StatusData.IsKillable = true;
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.IsCop = false;
                npcBase.StatusData.IsSpecial = true;
                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.MeleeWeaponsImmune );
                break;
            // Static sets only IsStatic. StaticCreature also gets the creature settings of the
            // Creature case.
            case NpcAiTypeE.Static:
                npcBase.StatusData.IsStatic = true;
                break;
            case NpcAiTypeE.StaticCreature:
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.IsStatic = true;
                npcBase.StatusData.CanSearchBodies = false;
                npcBase.StatusData.IsCreature = true;
                break;
            // IsCreature is set by Creature, StaticCreature, DogGuard and Hellhound.
            case NpcAiTypeE.Creature:
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.CanSearchBodies = false;
                npcBase.StatusData.IsCreature = true;
                break;
            case NpcAiTypeE.SWAT:
                npcBase.StatusData.IsKillable = true;
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.IsSWAT = true;
                npcBase.StatusData.IsSpecial = true;
                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.MeleeWeaponsImmune );
                break;
            case NpcAiTypeE.GettoPolice:
                npcBase.StatusData.IsKillable = false;
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.CanReactToDance = false;
                npcBase.StatusData.CanSearchBodies = false;
                npcBase.StatusData.IsSpecial = true;
                StatusEffectController.AddUnique( npcBase, StatusEffectData.EffectTidE.MeleeWeaponsImmune );
                break;
            case NpcAiTypeE.GettoDealer:
                npcBase.StatusData.CanReactToDance = false;
                npcBase.StatusData.CanSearchBodies = false;
                break;
            case NpcAiTypeE.GoGoGirl:
                break;
            case NpcAiTypeE.Occultist:
                npcBase.StatusData.CanReactToDance = false;
                break;
            case NpcAiTypeE.SimpleGirls:
                break;
            case NpcAiTypeE.Normal:
                break;
            // This is the only case that sets a lives count, here 5.
            case NpcAiTypeE.BossMikeyFinal:
                npcBase.StatusData.LifesCnt = 5;
                npcBase.StatusData.CanReactToDance = false;
                npcBase.StatusData.CanReactToDance = false;
                npcBase.StatusData.IsBossMikey = true;
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.IsSpecial = true;
                break;
            case NpcAiTypeE.Butcher:
                npcBase.StatusData.CanReactToDance = false;
                npcBase.StatusData.CanSearchBodies = false;
                break;
            // DogGuard is a creature that cannot be killed or stunned and carries its own IsDog
            // flag.
            case NpcAiTypeE.DogGuard:
                npcBase.StatusData.IsStunable = false;
                npcBase.StatusData.CanSearchBodies = false;
                npcBase.StatusData.IsCreature = true;
                npcBase.StatusData.IsKillable = false;
                npcBase.StatusData.IsDog = true;
                break;
        }
        // This runs for every non-null NPC whatever its type, including the empty cases and values
        // outside the enum.
        NpcController.AddToSpecList(npcBase);
    }

    /// <summary>
    /// Only level number 23 changes anything: it switches off attacking globally on GameController.
    /// Other levels leave PlayerCanAttack untouched rather than setting it back to true.
    /// </summary>
    private static void UpdatePlayerEffectsToLevel(NpcBase player, int currentLevelNum)
    {
        if (currentLevelNum == 23)
        {
            GameController.Instance.PlayerCanAttack = false;
        }
    }

    /// <summary>
    /// The player type comes from GameController.localPlayersTypes indexed by PlayerId. Most cases
    /// follow the same pattern: store the type, add items or effects, load an animation library,
    /// and create a player-owned weapon with a kill-score callback. The score labels are translated
    /// once before the switch and captured by the lambdas, so a later kill shows text translated at
    /// setup time.
    /// </summary>
    private static void UpdatePlayerToType(NpcBase npc)
    {
        NpcStatusData.PlayerTypeE type = GameController.Instance.localPlayersTypes[npc.PlayerId];
        // Stays empty for Common, which loads no prefab and keeps its current animation library.
        string prefabPath = string.Empty;

        string quickStabString = Lang.Transl("quick stab");
        string slashString = Lang.Transl("slash");
        string butcheredString = Lang.Transl("butchered");

        switch (type)
        {
            case NpcStatusData.PlayerTypeE.Common:
                npc.StatusData.PlayerType = NpcStatusData.PlayerTypeE.Common;
                // Common uses a knife worth 40 points per kill.
                npc.CurrWeapon = new Weapon(Weapon.WeaponTypeE.Knife);
                npc.CurrWeapon.PlayerOwner = true;
                npc.CurrWeapon.OnKillList.Add(() => GameController.Instance.AddScore(40, quickStabString, npc));
                // The instance ID added to MaskId belongs to the same clip object that carries the
                // AI component attached in UpdateAiToType.
                npc.CurrWeapon.MaskId.Add(npc.GetNpcCompsData().Clip.GetInstanceID());
                break;
            case NpcStatusData.PlayerTypeE.Policeman:
                npc.StatusData.PlayerType = NpcStatusData.PlayerTypeE.Policeman;
                // Policeman cannot use traps, carries bodies without being detected and starts
                // with handcuffs.
                npc.StatusData.CanUseTraps = false;
                npc.StatusData.CanCarryBodyUndetected = true;
                npc.GetInventory().AddItem(ItemTemplate.ItemTidE.CopPlayerHandCuffs);
                prefabPath = "Animations/saCopKiller";
                // The loaded prefab's tk2dSpriteAnimation becomes the animator library of the
                // player registered under this PlayerId. The switch in animations takes effect
                // through the UpdateAnimations call after the switch.
                GameObject obj = GOManager.Load(prefabPath);
                tk2dSpriteAnimation animLib = obj.GetComponent<tk2dSpriteAnimation>();
                NpcController.GetPlayer(npc.PlayerId).GetNpcCompsData().AnimatorComp.Library = animLib;
                npc.CurrWeapon = new Weapon(Weapon.WeaponTypeE.Knife);
                npc.CurrWeapon.OnKillList.Add(() => GameController.Instance.AddScore(40, quickStabString, npc));
                npc.CurrWeapon.PlayerOwner = true;
                npc.CurrWeapon.MaskId.Add(npc.GetNpcCompsData().Clip.GetInstanceID());
                break;
            case NpcStatusData.PlayerTypeE.Girl:
                npc.StatusData.PlayerType = NpcStatusData.PlayerTypeE.Girl;
                prefabPath = "Animations/saModelKiller";
                obj = GOManager.Load(prefabPath);
                animLib = obj.GetComponent<tk2dSpriteAnimation>();
                NpcController.GetPlayer(npc.PlayerId).GetNpcCompsData().AnimatorComp.Library = animLib;
                npc.CurrWeapon = new Weapon(Weapon.WeaponTypeE.Knife);
                npc.CurrWeapon.PlayerOwner = true;
                npc.CurrWeapon.OnKillList.Add(() => GameController.Instance.AddScore(40, quickStabString, npc));
                npc.CurrWeapon.MaskId.Add(npc.GetNpcCompsData().Clip.GetInstanceID());
                break;
            // Ninja gets a constant speed-up, a smoke grenade and a sword worth 50 points per
            // kill.
            case NpcStatusData.PlayerTypeE.Ninja:
                npc.StatusData.PlayerType = NpcStatusData.PlayerTypeE.Ninja;
                StatusEffectController.AddUnique(npc, StatusEffectData.EffectTidE.ContantSpeedUp);
                npc.GetInventory()
                    .AddItem(ItemTemplate.ItemTidE.NinjaSmokeGranade);
                prefabPath = "Animations/saNinja2";
                obj = GOManager.Load(prefabPath);
                animLib = obj.GetComponent<tk2dSpriteAnimation>();
                NpcController.GetPlayer(npc.PlayerId).GetNpcCompsData().AnimatorComp.Library = animLib;
                npc.CurrWeapon = new Weapon(Weapon.WeaponTypeE.Sword);
                npc.CurrWeapon.PlayerOwner = true;
                npc.CurrWeapon.OnKillList.Add(() => GameController.Instance.AddScore(50, slashString, npc));
                npc.CurrWeapon.MaskId.Add(npc.GetNpcCompsData().Clip.GetInstanceID());
                break;
            // Woodman is slowed permanently, carries a saw item and uses a saw weapon worth 20
            // points per kill.
            case NpcStatusData.PlayerTypeE.Woodman:
                npc.StatusData.PlayerType = NpcStatusData.PlayerTypeE.Woodman;
                StatusEffectController.AddUnique(npc, StatusEffectData.EffectTidE.ContantSpeedDown);
                npc.GetInventory().AddItem(ItemTemplate.ItemTidE.WoodmanSaw);
                prefabPath = "Animations/saSawMan";
                obj = GOManager.Load(prefabPath);
                animLib = obj.GetComponent<tk2dSpriteAnimation>();
                NpcController.GetPlayer(npc.PlayerId).GetNpcCompsData().AnimatorComp.Library = animLib;
                npc.CurrWeapon = new Weapon(Weapon.WeaponTypeE.Saw);
                npc.CurrWeapon.PlayerOwner = true;
                npc.CurrWeapon.OnKillList.Add(() => GameController.Instance.AddScore(20, butcheredString, npc));
                npc.CurrWeapon.MaskId.Add(npc.GetNpcCompsData().Clip.GetInstanceID());
                break;
            // No kill-score callback is registered for this weapon, so this setup adds no score on
            // its kills.
            case NpcStatusData.PlayerTypeE.Hellsing:
                npc.StatusData.PlayerType = NpcStatusData.PlayerTypeE.Hellsing;
                npc.GetInventory().AddItem(ItemTemplate.ItemTidE.HellsingHolyWater);
                prefabPath = "Animations/saHellsing";
                obj = GOManager.Load(prefabPath);
                animLib = obj.GetComponent<tk2dSpriteAnimation>();
                NpcController.GetPlayer(npc.PlayerId).GetNpcCompsData().AnimatorComp.Library = animLib;
                npc.CurrWeapon = new Weapon(Weapon.WeaponTypeE.HellsingSword);
                npc.CurrWeapon.PlayerOwner = true;
                npc.CurrWeapon.MaskId.Add(npc.GetNpcCompsData().Clip.GetInstanceID());
                // The spawner is placed at BaseAiComp's position, which UpdateAiToType set before
                // calling this method.
                SpawnerNpc hellhound = SpawnerController.CreateHellhoundSpawner();
                hellhound.transform.position = npc.BaseAiComp.transform.position;
                hellhound.ActivateSpawn();
                // Only NPCs already in NpcController's list at this moment are marked as vampires;
                // NPCs added later are not changed by this line.
                NpcController.GetNpcList().ForEach(e => e.StatusData.IsVampire = true);
                break;
            // AdrenalinKiller gets an adrenaline-decrease effect and a saw worth 20 per kill, and
            // it starts GameController's timer.
            case NpcStatusData.PlayerTypeE.AdrenalinKiller:
                npc.StatusData.PlayerType = NpcStatusData.PlayerTypeE.AdrenalinKiller;
                StatusEffectController.AddUnique(npc, StatusEffectData.EffectTidE.AdrenalineDecrease);
                prefabPath = "Animations/saAdrenalinKiller";
                obj = GOManager.Load(prefabPath);
                Debug.Log(obj);
                animLib = obj.GetComponent<tk2dSpriteAnimation>();
                NpcController.GetPlayer(npc.PlayerId).GetNpcCompsData().AnimatorComp.Library = animLib;

                npc.CurrWeapon = new Weapon(Weapon.WeaponTypeE.Saw);
                npc.CurrWeapon.PlayerOwner = true;
                npc.CurrWeapon.OnKillList.Add(() => GameController.Instance.AddScore(20, butcheredString, npc));
                npc.CurrWeapon.MaskId.Add(npc.GetNpcCompsData().Clip.GetInstanceID());
                GameController.InitStatemanTimer();
                break;
            // Unlisted player types keep their existing weapon and animations but still reach the
            // two calls after the switch.
            default:
                break;
        }
        // Runs for every player type, after any library swap. Item tracing on the screen inventory
        // comes last, so it sees the items added in the switch.
        NpcController.GetPlayer(npc.PlayerId).GetNpcBaseAlternativeAnimation().UpdateAnimations();
        GameController.Instance.GetScreenInventory().AddTraceNpcItems(npc);
    }
}
