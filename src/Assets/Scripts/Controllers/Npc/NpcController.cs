/*
 * Keeps one registry of the level's NPCs and coordinates how they are created, found, targeted and
 * removed. CreateNpc builds an NPC from a prefab, parents it under the level's NPC container and
 * records it in a dictionary keyed by instance ID. Players, cops, doctors, SWAT and Mario-type
 * NPCs are also kept in their own lists. Init must run first: it finds the container, resets the
 * counters, translates the prompt strings and registers two repeating callbacks with FrameCreator
 * that refresh interaction signs around each player. ChangeNpcCounter tracks live killable NPCs
 * and ends the level when that count reaches zero while a player is still free. DestroyAllNpc
 * tears the registry down and unregisters the callbacks.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using static Assets.Scripts.Controllers.Game.AreaManager;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using GameObjectManager = Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Core.RayCaster;
using Assets.Scripts.Npc;
using Assets.Scripts.SceneObjects;
using Assets.Scripts.Weapons;
using Assets.Scripts.Workshop.LevelManagement;
using BehaviorDesigner.Runtime;
using UnityEngine;
using App.Server;

#endregion

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// All state lives on the single instance in _instance, and the static methods reach it through
    /// that field, so one set of NPC collections is shared by the whole game until DestroyAllNpc
    /// clears part of it.
    /// </summary>
    public class NpcController
    {
        #region Members

        /// <summary>
        /// Used both for showing the pick sign in NpcInteractionsUpdate and in GetBodytoPick,
        /// measured between ray-cast positions; a body exactly 18 units away does not count,
        /// because both checks use a strict less-than.
        /// </summary>
        public const int PICK_UP_BODY_RANGE = 18;
        /// <summary>
        /// Created eagerly when the type loads; the public constructor could make other instances,
        /// but every static method reads and writes only this one.
        /// </summary>
        private static readonly NpcController _instance = new NpcController();

        /// <summary>
        /// Found by name in Init; the NPC container is looked up under its "Level" child.
        /// </summary>
        private GameObject _assetRoot;

        private GameObject _spawnersContainer;
        /// <summary>
        /// Parent of every clip created by CreateNpc; it stays null until Init runs.
        /// </summary>
        private GameObject _npcContainer;

        /// <summary>
        /// Main registry, keyed by NpcBase.GetinstId(). GetNpcFromObject queries it with a
        /// GameObject's GetInstanceID(), so both IDs must agree for physics hits to resolve to
        /// NPCs. AddToNpcDict keeps the first entry for a key and ignores later ones.
        /// </summary>
        private Dictionary<int, NpcBase> _npcDictionary = new Dictionary<int, NpcBase>();

        /// <summary>
        /// Prefab cache keyed by resource name under "Npc/"; each key is loaded at most once, and a
        /// missing resource is stored as null and not retried.
        /// </summary>
        private Dictionary<string, GameObject> _npcPreloadDict = new Dictionary<string, GameObject>();
        /// <summary>
        /// Init replaces these two prompts with their translated, upper-cased text; the pick-up
        /// prompt is what the player sees over a pickable body.
        /// </summary>
        private static string _pickUpBody = "pick up body";
        private static string _activate = "activate";
        /// <summary>
        /// The order of this list defines PlayerId: SetPlayer assigns the count after adding, so
        /// the first player is 1. GetPlayer and IsPlayerInRangeId both index with PlayerId - 1.
        /// </summary>
        private List<NpcBase> _playerNpcList = new List<NpcBase>();
        /// <summary>
        /// The cop, doctor, SWAT and Mario lists are filled by AddToSpecList according to each
        /// NPC's NpcAiType; the cop list also feeds GetCop and IncreaseCopChaseDifficulty.
        /// </summary>
        private List<NpcBase> _copNpcList = new List<NpcBase>();
        private List<NpcBase> _doctorsNpcList = new List<NpcBase>();
        private List<NpcBase> _swatNpcList = new List<NpcBase>();
        private List<NpcBase> _marioNpcList = new List<NpcBase>();

        /// <summary>
        /// Live count of killable non-player NPCs, changed only through ChangeNpcCounter and
        /// CreateNpc; reaching zero ends the level.
        /// </summary>
        public int NpcCount;
        /// <summary>
        /// Number of Twitch names already given; GiveName stops once it exceeds 5, so at most six
        /// NPCs are named (counts 0 through 5).
        /// </summary>
        public int NpcNamed;
        /// <summary>
        /// Source of npcId values; CreateNpc increments it before anything can fail, so IDs only
        /// grow and are never reused.
        /// </summary>
        private int npcTotalCount;
        /// <summary>
        /// Frame number of the last dialog text or dialog sound. PlayCharDialog and PlaySoundDialog
        /// share it, so either one throttles the other.
        /// </summary>
        private float _dialogFilter = 0;

        private NpcBase _hellHoundNpc;

        #endregion

        #region Properties

        public static NpcController Instance
        {
            get { return _instance; }
        }

        #endregion

        #region Instance Methods

        public NpcController()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Order matters: BehaviourFarm is set up before any NPC exists, then the container is
        /// resolved (the scene needs objects named AssetRoot, Level and NpcContainer). Then the
        /// counters reset to zero, the prompts are translated and the repeating updates start. The
        /// NPC lists themselves are not cleared here.
        /// </summary>
        public static void Init()
        {

            BehaviourFarm.Init();

            NpcController.Instance._assetRoot = GameObject.Find("AssetRoot");
            var level = GameObjectManager.GOManager.GetChildByName(_instance._assetRoot, "Level");
            NpcController.Instance._npcContainer = GameObjectManager.GOManager.GetChildByName(level, "NpcContainer");
            Instance.NpcCount = 0;
            Instance.NpcNamed = 0;
            Instance.npcTotalCount = 0;

            // The start message is translated once per Init; GetNpcStartMessage returns null
            // before the first Init.
            _npcStartMessage = Lang.Transl("Officer, you need to see this!");
            Instance.StartUpdateInteraction();
            
            // static fields
            _pickUpBody = Lang.Transl(_pickUpBody).ToUpper();
            _activate = Lang.Transl(_activate).ToUpper();
            
        }

        /// <summary>
        /// Registers the two sweeps with FrameCreator, passing 0.3 and 0.22; DestroyAllNpc removes
        /// both with RemoveNormal, and Init has to run again to restart them.
        /// </summary>
        public void StartUpdateInteraction()
        {
            FrameCreator.AddNormal(NpcInteractionsUpdate, 0.3f);
            FrameCreator.AddNormal(SearchUObjectInRange, 0.22f);
        }

        /// <summary>
        /// Starts by clearing every object's in-range flag and hiding the interaction and item
        /// signs, so a sign stays visible only while this sweep keeps showing it. Each player
        /// allowed to use objects then scans colliders in layer mask 256 within
        /// SearchUseObjectRadius of the player's ray-cast position.
        /// </summary>
        public static void SearchUObjectInRange()
        {
            UObjectsController.ResetPlayerInRangeForAll();
            GameController.Instance.GetStatusBarConroller().HideIteractionSign();
            GameController.Instance.GetStatusBarConroller().HideItemSign();
            foreach (var npc in GetAllPlayersList())
            {
                if (!NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanUseUObject))
                    continue;
                var playerPos = npc.GetReyCastPosition();
                // The hits come back in physics order. In the loop below a later usable object
                // overwrites an earlier one, but an item spawner, random item spawner or dropped
                // item ends the loop at once. Example: usable door, chest, dropped item and lever
                // in that order give the dropped item, and the lever is never checked; without the
                // dropped item the lever wins as the last candidate.
                var hitColliders = Physics.OverlapSphere(playerPos, npc.ParamsData.SearchUseObjectRadius, 256);
                UObjectBase targetUObj = null;
                for (int i = 0; i < hitColliders.Length; i++)
                {
                    var uObj = UObjectsController.GetUObjFromObject(hitColliders[i].gameObject);
                    if (uObj == null)
                        continue;
                    var dist = Vector2.Distance(uObj.GetReyCastPosition(), npc.GetReyCastPosition());
                    // An object counts as reachable if it is closer than 10 units or if this ray,
                    // cast with mask 2304 from the player to the object, reaches the object's own
                    // transform.
                    var rayTarget = RaycastHelper.RaycastPingOneObject(playerPos, uObj.GetReyCastPosition(),
                        hitColliders[i].transform,
                        2304);
                    if (uObj.CanBeUsed())
                    {
                        if (dist < 10f || rayTarget)
                        {
                            targetUObj = uObj;
                            if (uObj.aiType == UObjectBase.ObjectAiTypeE.ItemRandomSpawner ||
                                uObj.aiType == UObjectBase.ObjectAiTypeE.DroppedItem ||
                                uObj.aiType == UObjectBase.ObjectAiTypeE.ItemSpawner)
                                break;
                        }
                    }
                }

                // A player who cannot use traps gets a sign only at a door; his CheckItems and the
                // later players' signs still follow.
                if (targetUObj != null
                    && (npc.StatusData.CanUseTraps || UObjectsController.CompareToStatus(targetUObj, UObjectsController.UObjStatus.door)))
                {
                    // Sets both the shared flag and the per-player flag; PlayerId must be at least
                    // 1 and within the size of IsPlayerInRangeId.
                    targetUObj.IsPlayerInRange = true;
                    targetUObj.IsPlayerInRangeId[npc.PlayerId - 1] = true;

                    // Trigger objects get the in-range flags but no sign.
                    if (!targetUObj.IsTrigger)
                    {
                        // A player carrying a body who stands near an object whose weapon hides
                        // bodies sees the body prompt, which replaces the generic sign; every
                        // other usable object shows its own status bar text.
                        if (npc.StatusData.CarriedBody != null
                            && (targetUObj.GetWeapon().WeaponType.Equals(Weapon.WeaponTypeE
                                .KillAndHideBodyAfterFallAndCarriedBody)
                                || targetUObj.GetWeapon().WeaponType.Equals(Weapon.WeaponTypeE.HideBody)))
                        {
                            GameController.Instance.GetStatusBarConroller().HideIteractionSign();
                            GameController.Instance.GetStatusBarConroller()
                                .ShowIteractionBodySign(npc.PlayerId, targetUObj.StatusBarText);
                        }
                        else
                        {
                            GameController.Instance.GetStatusBarConroller().ShowIteractionSign(npc.PlayerId, targetUObj.StatusBarText);
                        }
                    }
                }

                // Runs for every player who passed the CanUseUObject check, whether or not an
                // object was found.
                npc.BaseAiComp.CheckItems();
            }
        }

        /// <summary>
        /// Each sweep first hides the body sign and resets every NPC's per-sweep flags and face
        /// tint, then tests the NPC against each controllable player. Only one NPC per sweep can
        /// become IsTarget: the first one a player is aiming at that is in range, reachable and
        /// killable.
        /// </summary>
        public static void NpcInteractionsUpdate()
        {
            NpcBase targetNpc = null;
            GameController.Instance.GetStatusBarConroller().HideIteractionBodySign();
            // isFirst makes the loop clear each player's BodyToPick only while handling the first
            // non-null NPC. Across the whole sweep each player then keeps at most one body: the
            // first eligible NPC in dictionary order. With no NPCs at all, the previous choice is
            // left in place.
            var isFirst = true;
            foreach (var npc in GetNpcList())
            {
                if (npc == null)
                {
                    Debug.Log("npc null");
                    // This continue skips the isFirst = false at the end of the loop, so the next
                    // NPC does the clearing instead.
                    continue;
                }

                npc.StatusData.PlayerInRange = false;
                npc.StatusData.IsWitnessSign = false;
                npc.StatusData.IsTarget = false;
                npc.StatusData.ShowPickSign = false;
                npc.StatusData.ShowSuspSign = false;
                npc.Face.color = whiteColor;
                foreach (var player in GetAllPlayersList())
                {
                    if (!player.StatusData.CanBeControlled || player.BaseAiComp == null)
                        continue;
                    if (isFirst)
                        player.BaseAiComp.BodyToPick = null;
                    var distPlayer = Vector2.Distance(player.GetReyCastPosition(), npc.GetReyCastPosition());

                    // The suspicion sign depends only on aiming and the NPC's state, not on
                    // distance, so any aiming player shows it on every suspicious NPC that is not
                    // in a drunk sleep.
                    if (player.GetNpcControllData().Aiming
                        && NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanShowSuspicion)
                        && npc.StatusData.SuspVal > 0
                        && !npc.StatusData.IsDrunkSleep)
                        npc.StatusData.ShowSuspSign = true;
                    if (npc.GetNpcCompsData().Clip != null)
                    {
                        // The NPC is in range if it is closer than 10 units or if a ray cast with
                        // mask 6656 from the player reaches the NPC's clip transform.
                        if (distPlayer < 10f || RaycastHelper.RaycastPingOneObject(player.GetReyCastPosition(),
                                npc.GetReyCastPosition(), npc.GetNpcCompsData().Clip.transform,
                                6656))
                        {
                            npc.StatusData.PlayerInRange = true;
                            if (player.GetNpcControllData()
                                    .Aiming
                                && targetNpc == null
                                && DamageController.CanReachNpc(player, npc)
                                && NpcStatusDataController.CompareToStatus(npc,
                                    NpcStatusDataController.StatusE.CanBeKilled))
                            {
                                targetNpc = npc;
                                targetNpc.StatusData.IsTarget = true;
                            }

                            // Woodman players never get the pick sign. The BodyToPick == null test
                            // lets each player claim only one body per sweep, and that claim turns
                            // the face green and shows the translated pick-up prompt.
                            if (
                                player.StatusData.PlayerType != NpcStatusData.PlayerTypeE.Woodman
                                &&
                                NpcStatusDataController.CompareToStatus(npc,
                                    NpcStatusDataController.StatusE.CanBePickedByPlayer)
                                && NpcStatusDataController.CompareToStatus(player,
                                    NpcStatusDataController.StatusE.PlayerCanPickBody)
                                && distPlayer < PICK_UP_BODY_RANGE
                                && player.BaseAiComp.BodyToPick == null)
                            {
                                npc.StatusData.ShowPickSign = true;

                                npc.Face.color = greenColor;
                                player.BaseAiComp.BodyToPick = npc;
                                GameController.Instance.GetStatusBarConroller().ShowIteractionBodySign(player.PlayerId, _pickUpBody);
                            }

                            // The witness sign marks NPCs that can see other NPCs and stand within
                            // their own spot-killer radius of a player who is aiming.
                            if (player.GetNpcControllData()
                                    .Aiming
                                && NpcStatusDataController.CompareToStatus(npc,
                                    NpcStatusDataController.StatusE.CanSeeOtherNpc)
                                && distPlayer < npc.ParamsData.GetSpotKillerRadius())
                                npc.StatusData.IsWitnessSign = true;
                        }
                    }
                }

                isFirst = false;
            }
        }

        private static string _npcStartMessage;

        /// <summary>
        /// Loads the prefab only on the first request for a key; GetNpcCacheDict returns the same
        /// dictionary, not a copy.
        /// </summary>
        public static void AddToNpcCacheDict(string key)
        {
            if (!_instance._npcPreloadDict.ContainsKey(key))
                _instance._npcPreloadDict.Add(key, Resources.Load<GameObject>("Npc/" + key));
        }

        /// <summary>
        /// Always true in the TestChamber game type. Otherwise true when every player is dead or
        /// arrested; with no players registered the count comparison is 0 == 0, so it is also true.
        /// </summary>
        public static bool CheckIsPlayerLast()
        {
            var killedPlayers = 0;
            if (GameController.Instance.GameType == GameController.GameTypeE.TestChamber)
                return true;
            foreach (var player in _instance._playerNpcList)
            {
                var isKilled = NpcStatusDataController.CompareToStatus(player, NpcStatusDataController.StatusE.IsDead) ||
                                NpcStatusDataController.CompareToStatus(player, NpcStatusDataController.StatusE.IsArrested);
                if (isKilled)
                    killedPlayers++;
            }

            return killedPlayers == _instance._playerNpcList.Count;
        }

        public static bool CheckIsAnyPlayerAlive()
        {
            return GetPlayersAlive() > 0;
        }

        /// <summary>
        /// A player counts as alive when neither IsDead nor IsArrested holds; with an empty player
        /// list the result is 0, so CheckIsAnyPlayerAlive returns false.
        /// </summary>
        public static int GetPlayersAlive()
        {
            var aliveTotal = 0;
            foreach (var player in _instance._playerNpcList)
            {
                var isKilled = NpcStatusDataController.CompareToStatus(player, NpcStatusDataController.StatusE.IsDead) ||
                                NpcStatusDataController.CompareToStatus(player, NpcStatusDataController.StatusE.IsArrested);
                if (!isKilled)
                    aliveTotal++;
            }

            return aliveTotal;
        }

        public static Dictionary<string, GameObject> GetNpcCacheDict()
        {
            return _instance._npcPreloadDict;
        }

        public static bool InArea(NpcBase npc, Areas area)
        {
            return npc.GetArea() == area;
        }

        public static string GetNpcStartMessage()
        {
            return _npcStartMessage;
        }

        /// <summary>
        /// Raises the shared chase timer by 150 and keeps it within 300 to 1200, then pushes it to
        /// every cop. Example: 1100 becomes 1250 and is clamped to 1200; 100 becomes 250 and is
        /// raised to 300.
        /// </summary>
        public static void IncreaseCopChaseDifficulty()
        {
            GameController.Instance.CopMaxChaseTimer += 150;
            GameController.Instance.CopMaxChaseTimer = Mathf.Clamp(GameController.Instance.CopMaxChaseTimer, 300, 1200);
            foreach (var npcBase in _instance._copNpcList)
            {
                npcBase.ParamsData.SetChaseTimer(GameController.Instance.CopMaxChaseTimer);
            }
        }

        /// <summary>
        /// NPCs whose type matches none of the four special lists are ignored. A duplicate add is
        /// skipped, and the fog of war refreshes its NPC list only if it is already set up.
        /// </summary>
        public static void AddToSpecList(NpcBase npc)
        {
            var list = GetSpecList(npc.StatusData.NpcAiType);
            if (list == null)
                return;
            if (!list.Contains(npc))
                list.Add(npc);

            // update list in Fog Of War
            if (FogOfWarController.IsInited)
            {
                FogOfWarController.UpdateNpcList();
            }
        }

        public static List<NpcBase> GetSpecList(NpcAiController.NpcAiTypeE type)
        {
            List<NpcBase> list = null;
            if (type == NpcAiController.NpcAiTypeE.Cop)
                list = _instance._copNpcList;
            else if (type == NpcAiController.NpcAiTypeE.Doctor)
                list = _instance._doctorsNpcList;
            else if (type == NpcAiController.NpcAiTypeE.SWAT)
                list = _instance._swatNpcList;
            else if (type == NpcAiController.NpcAiTypeE.Mario)
                list = _instance._marioNpcList;
            return list;
        }

        /// <summary>
        /// Builds a new list in the fixed order cop, doctor, SWAT, Mario; changing it does not
        /// change the registry.
        /// </summary>
        public static List<NpcBase> GetSpecList()
        {
            var specList = new List<NpcBase>();
            specList.AddRange(_instance._copNpcList);
            specList.AddRange(_instance._doctorsNpcList);
            specList.AddRange(_instance._swatNpcList);
            specList.AddRange(_instance._marioNpcList);
            return specList;
        }
        /// <summary>
        /// Finds the list by the NPC's current NpcAiType, so it must be called before that type
        /// changes or the NPC stays in its old list.
        /// </summary>
        public static void RemoveFromSpecList(NpcBase npc)
        {
            var list = GetSpecList(npc.StatusData.NpcAiType);
            if (list == null)
                return;
            list.RemoveAll(e => e == npc);

            // update list in Fog Of War
            if (FogOfWarController.IsInited)
            {
                FogOfWarController.UpdateNpcList();
            }
        }

        /// <summary>
        /// No duplicate check: adding the same NPC twice puts it in the list twice and gives it the
        /// higher ID.
        /// </summary>
        public static void SetPlayer(NpcBase playerNpc)
        {
            _instance._playerNpcList.Add(playerNpc);
            playerNpc.PlayerId = _instance._playerNpcList.Count;
            playerNpc.AddLog("PLayerId: " + playerNpc.PlayerId);
        }

        public static void SetHellhound(NpcBase houndNpc)
        {
            _instance._hellHoundNpc = houndNpc;
        }

        /// <summary>
        /// Sets the global control flag, then moves each player's controller to its zero position
        /// when control is taken away or to its default position when it is given back.
        /// </summary>
        public static void CanPlayerControll(bool state)
        {
            GameController.Instance.PlayerCanControll = state;
            foreach (NpcBase npcBase in NpcController.Instance._playerNpcList)
            {
                if (GetPlayer(npcBase.PlayerId) != null)
                {
                    if (!state)
                        GetPlayer(npcBase.PlayerId).ResetControllerToZeroPos();
                    else
                        GetPlayer(npcBase.PlayerId).ResetControllerToDefaultPos();
                }
            }
        }

        /// <summary>
        /// Returns null and destroys the NPC if the prefab gives no clip; the total count has
        /// already gone up, so that ID is not reused.
        /// </summary>
        public static NpcBase CreateNpc(Vector2 position, GameObject prefab, NpcAiController.NpcAiTypeE npcAiType, ExternalBehavior startBeh, ExternalBehavior defaultBeh)
        {
            // The counter rises before the clip check, so the ID is spent even when CreateNpc
            // returns null.
            _instance.npcTotalCount++;
            var npc = new NpcBase();
            npc.Init(prefab);
            npc.npcId = _instance.npcTotalCount;
            if (npc.GetNpcCompsData().Clip == null)
            {
                npc.Destruct();
                return null;
            }

            // The clip is parented under the level container with its local scale reset, and the
            // NPC is placed at the given x and y with z fixed at 90.
            GameObjectManager.GOManager.SetParent(_instance._npcContainer, npc.GetNpcCompsData().Clip, false);

            npc.GetNpcCompsData().Clip.transform.localScale = Vector3.one;
            npc.SetPostion(new Vector3(position.x, position.y, 90));
            // The AI type is applied before the AI component is initialised and given its start
            // and default behaviours, and the body search is enabled only after that.
            NpcAiController.UpdateAiToType(npc, npcAiType);

            npc.BaseAiComp.Init(npc);
            npc.BaseAiComp.SetupBehaviours(startBeh, defaultBeh);
            npc.ActivateBodySearch();
            // Only ordinary NPCs (killable, not player, creature or special) count toward the win
            // condition. Random.Range(0, 2) on ints gives 0 or 1, so AggressiveToDance is an even
            // coin flip.
            if (npc.StatusData.IsKillable && !npc.StatusData.IsPlayer &&
                !npc.StatusData.IsCreature && !npc.StatusData.IsSpecial)
            {
                npc.StatusData.AggressiveToDance = UnityEngine.Random.Range(0, 2) > 0;
                // ChangeNpcCounter ignores the change once a game message has been triggered, but
                // SetAffectedOnCounter is still set in that case.
                NpcController.ChangeNpcCounter(1);
                npc.ParamsData.SetAffectedOnCounter(true);
            }

            NpcController.Instance.AddToNpcDict(npc);

            // update list in Fog Of War
            if (FogOfWarController.IsInited)
            {
                FogOfWarController.UpdateNpcList();
            }

            // Cached tasks are matched by the NPC's new npcId, so a cached chase is resumed as
            // soon as an NPC with that ID is recreated.
            CheckForCachedTasks(npc, _instance.npcTotalCount);
            
            return npc;
        }

        /// <summary>
        /// Needs a clip; NPCs without one, or whose key is already present, are not added, and the
        /// first registered NPC for a key is kept.
        /// </summary>
        private void AddToNpcDict(NpcBase newNpc)
        {
            if (newNpc != null && newNpc.GetNpcCompsData().Clip != null)
            {
                NpcBase npcBase = null;
                _instance._npcDictionary.TryGetValue(newNpc.GetinstId(), out npcBase);
                if (npcBase == null)
                    _instance._npcDictionary.Add(newNpc.GetinstId(), newNpc);
            }
        }

        /// <summary>
        /// With ignoreLoked set, only the unbusy list is searched; otherwise every target is, busy
        /// or not. An empty areas array matches nothing. The method reports success whenever a
        /// candidate exists, even if the chosen target's object is gone and no target is assigned.
        /// </summary>
        public static bool SetNpcAreaTarget(NpcBase npc, bool ignoreLoked = false, params Areas[] areas)
        {
            List<TargetMono> targets;
            if (ignoreLoked)
                targets = TargetController.GetUnbusyTargetsList()
                    .Where(mono => areas.Contains(mono.Location))
                    .ToList();
            else
                targets = TargetController.GetAllTargets()
                    .Where(mono => areas.Contains(mono.Location))
                    .ToList();

            if (targets.Count > 0)
            {
                var trg = targets[UnityEngine.Random.Range(0, targets.Count)];
                if (trg.gameObject != null)
                    TargetController.SetTargetNpc(trg, npc);
                return true;
            }
            // When nothing matches, the current target is stored as the previous one and false is
            // returned; SetNpcRandomTarget and SetNpcAnotherAreaTarget end the same way.
            npc.SetPrevTarget(npc.GetCurrentTarget());
            return false;
        }

        /// <summary>
        /// Counts every registered NPC, including players and the dead; GetLiveKillableNpcCount
        /// returns the win-condition counter instead.
        /// </summary>
        public static int GetNpcCount()
        {
            if (_instance._npcDictionary != null)
                return _instance._npcDictionary.Count;
            return 0;
        }

        public static int GetLiveKillableNpcCount()
        {
            return NpcController.Instance.NpcCount;
        }

        /// <summary>
        /// Returns a copy of the values, so callers can destroy or register NPCs while iterating
        /// it.
        /// </summary>
        public static List<NpcBase> GetNpcList()
        {
            return new List<NpcBase>(_instance._npcDictionary.Values);
        }

        /// <summary>
        /// Every dead body not yet reported is marked reported and covered, and its colliders are
        /// turned off; SetAllNpcUnreported leaves covered bodies alone.
        /// </summary>
        public static void SpotAllNpc()
        {
            foreach (var npc in _instance._npcDictionary)
            {
                if (npc.Value.StatusData.IsDead && !npc.Value.StatusData.IsReportedToCops)
                {
                    npc.Value.StatusData.IsReportedToCops = true;
                    npc.Value.StatusData.IsCovered = true;
                    SetCollidersActive(npc.Value, false);
                }
            }
        }

        /// <summary>
        /// A single change cannot carry suspicion from below 80 to above 80: it stops at 80, and a
        /// second change is needed to reach panic. Example: 70 + 50 becomes 80 with no panic; then
        /// 80 + 30 becomes 110, which is capped to 100, sets panic, and adds the effect and the
        /// panic tree once, since the old value was under 100.
        /// </summary>
        public static bool ChangeSuspicionVal(NpcBase target, int value)
        {
            if (NpcStatusDataController.CompareToStatus(target, NpcStatusDataController.StatusE.CanAddSuspicion))
            {
                var oldVal = target.StatusData.SuspVal;
                target.StatusData.SuspVal += value;
                if (oldVal < 80 && target.StatusData.SuspVal > 80)
                    target.StatusData.SuspVal = 80;
                if (target.StatusData.SuspVal >= 100)
                {
                    target.StatusData.SuspVal = 100;
                    target.StatusData.IsPanic = true;
                    // A further rise while already at 100 keeps the panic but does not add the
                    // effect or restart the tree.
                    if (oldVal < 100)
                    {
                        StatusEffectController.AddUnique(target,
                            StatusEffectData.EffectTidE.MaxSuspicious);

                        BehaviourController.LoadAndRunTree(target.BaseAiComp,
                            BehaviourController.TreeBehE.SuspiciousPanicBeh);
                    }
                }
                else
                {
                    // Any result under 100 removes the max-suspicion effect and clears panic
                    // before the floor of 0 is applied, so 20 - 50 ends at 0 with no panic.
                    // Returns false without changing anything when the NPC cannot gain suspicion.
                    StatusEffectController.RemoveInTurn(target, StatusEffectData.EffectTidE.MaxSuspicious);
                    target.StatusData.IsPanic = false;
                }

                if (target.StatusData.SuspVal < 0)
                    target.StatusData.SuspVal = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collects, for each player, the NPCs within that player's spot-bodies radius that can
        /// gain suspicion and pass the ray and spot checks; an NPC near two players appears twice.
        /// </summary>
        public static List<NpcBase> GetSuspListNearPlayer()
        {
            var retList = new List<NpcBase>();
            foreach (var npcbase in GetAllPlayersList())
            {
                retList.AddRange(GetNearbyNpcList(GetPlayer(npcbase.PlayerId), GetPlayer(npcbase.PlayerId).ParamsData.GetSpotBodiesRadius(),
                    NpcStatusDataController.StatusE.CanAddSuspicion, true, true));
            }
            return retList;
        }

        /// <summary>
        /// Cops never point, and nothing happens when either NPC is null.
        /// </summary>
        public static void PointFingerToKiller(NpcBase target, NpcBase killer)
        {
            if (target == null || killer == null || target.StatusData.IsCop)
                return;
            target.BaseAiComp.StartPointingTask(killer);
        }

        /// <summary>
        /// Returns null for objects that are not registered NPC roots; a null object cannot be
        /// looked up.
        /// </summary>
        public static NpcBase GetNpcFromObject(GameObject npcObj)
        {
            NpcBase npcBase = null;
            _instance._npcDictionary.TryGetValue(npcObj.GetInstanceID(), out npcBase);
            return npcBase;
        }

        /// <summary>
        /// Only NPCs that can be arrested are handled, and a player target also makes the cops
        /// chase longer. The arrest target moves only while the current arrest NPC is not a player,
        /// so once a player is the target, no other NPC takes over. Handcuffs are cleared on
        /// everyone and then set on the new target, so at most one NPC wears them after this step.
        /// </summary>
        public void ChangeCopCurrTarget(NpcBase npc)
        {
            if (NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanBeArrested))
            {
                if (npc.StatusData.IsPlayer)
                {
                    IncreaseCopChaseDifficulty();
                }

                if (_instance._playerNpcList.All(e => e != GameController.Instance.PoliceArrestNpc))
                {
                    if (GetCop() != null)
                    {
                        BehaviourController.LoadAndRunTree(GetCop().BaseAiComp,
                            BehaviourController.TreeBehE.ArrestTargetBeh);
                    }

                    foreach (var npcBase in _instance._npcDictionary.Values)
                    {
                        npcBase.StatusData.IsHandcuffs = false;
                    }

                    npc.StatusData.IsHandcuffs = true;
                    GameController.Instance.SetPoliceArrestNpc(npc);
                }
            }
        }

        /// <summary>
        /// After the kill, the Twitch side is told how many NPCs can still be named.
        /// </summary>
        public static void KillNpc(NpcBase targetNpc)
        {
            if (targetNpc != null)
            {
                targetNpc.Kill();
                SendMaxAvailableCharacterCountToNameIt();
            }
        }

        /// <summary>
        /// Ignored once a game message has been triggered. A negative value counts a kill; zero or
        /// positive values go to the total-NPC GUI. Example: count 1 and value -1 gives 0, records
        /// the kill, updates the score, and if a player is still free, unhides hidden players and
        /// ends the level.
        /// </summary>
        public static void ChangeNpcCounter(int value)
        {
            if (GameController.Instance.GameMessageTriggered)
                return;
            _instance.NpcCount += value;
            if (value < 0)
            {
                GameController.Instance.AddKilled();
            }
            else
            {
                ScoreGui.IncreaseTotalNpcCountAndUpdateGui(value);
            }

            GameController.Instance.MainScreenScore.UpdateScore();
            if (_instance.NpcCount <= 0 && CheckIsAnyPlayerAlive())
            {
                ShowHiddenPlayers();
                
                // Levels 24 and 25 run their own scenario step instead of the usual win and dance.
                if (GameController.Instance.currentLevelNum == 24)
                {
                    TriggerActions.CompletePornStudioLevel();
                }
                else if (GameController.Instance.currentLevelNum == 25)
                {
                    ItemsScenarioManager.SpawnKeyHighScrapperLift();
                }
                else
                {
                    GameController.Instance.WinGame();
                    GameController.Instance.PlayWinDanceGameBeh();
                }
            }
        }

        /// <summary>
        /// True as soon as any registered NPC has the IsCallingCops status.
        /// </summary>
        public static bool IsSomeoneCallingCops()
        {
            foreach (var npc in _instance._npcDictionary.Values)
            {
                if (NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.IsCallingCops))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// An unflipped NPC faces +x and a flipped one faces -x; a position at exactly the same x
        /// gives false in both cases.
        /// </summary>
        public static bool PropperDirection(NpcBase npc, Vector2 position)
        {
            return position.x > npc.GetNpcCompsData().Clip.transform.position.x && !npc.StatusData.IsFlipped ||
                   position.x < npc.GetNpcCompsData().Clip.transform.position.x && npc.StatusData.IsFlipped;
        }

        /// <summary>
        /// Picks from all targets, busy or locked, with no filtering, so at least one target must
        /// exist.
        /// </summary>
        public static void SetNpcAnyTarget(NpcBase npc)
        {
            var index = UnityEngine.Random.Range(0, TargetController.GetAllTargetsCount());
            var target = TargetController.GetAllTargets()[index];
            TargetController.SetTargetNpc(target, npc);
        }

        /// <summary>
        /// Creates a new target at the position and assigns it at once.
        /// </summary>
        public static void SetNpcTarget(NpcBase npc, Vector2 position)
        {
            var target = TargetController.CreateTarget(new TargetSpawnerData
            {
                Position = position
            }, false);

            TargetController.SetTargetNpc(target, npc);
        }

        /// <summary>
        /// Same as SetNpcTarget, but the new target is Locked, so FilterNpcTarget rejects it
        /// whenever it is called with ignoreLocked false.
        /// </summary>
        public static void SetNpcPrivateTarget(NpcBase npc, Vector2 position)
        {
            var target = TargetController.CreateTarget(new TargetSpawnerData
            {
                Locked = true,
                Position = position
            }, false);

            TargetController.SetTargetNpc(target, npc);
        }

        /// <summary>
        /// Chooses uniformly among unbusy targets of any area.
        /// </summary>
        public static bool SetNpcRandomTarget(NpcBase npc)
        {
            var targets = TargetController.GetUnbusyTargetsList();
            if (targets.Count > 0)
            {
                var trg = targets[UnityEngine.Random.Range(0, targets.Count)];
                if (trg.gameObject != null)
                    TargetController.SetTargetNpc(trg, npc);
                return true;
            }
            npc.SetPrevTarget(npc.GetCurrentTarget());
            return false;
        }

        /// <summary>
        /// Uses the NPC's current area and picks from targets anywhere else; ignoreLoked limits the
        /// search to unbusy targets, like SetNpcAreaTarget.
        /// </summary>
        public static bool SetNpcAnotherAreaTarget(NpcBase npc, bool ignoreLoked = false)
        {
            var area = npc.GetArea();
            List<TargetMono> tars;
            if (ignoreLoked)
                tars = TargetController.GetUnbusyTargetsList()
                    .Where(e => e.Location != area)
                    .ToList();
            else
                tars = TargetController.GetAllTargets()
                    .Where(e => e.Location != area)
                    .ToList();

            if (tars.Count > 0)
            {
                var trg = tars[UnityEngine.Random.Range(0, tars.Count)];
                if (trg.gameObject != null)
                    TargetController.SetTargetNpc(trg, npc);
                return true;
            }

            npc.SetPrevTarget(npc.GetCurrentTarget());
            return false;
        }

        /// <summary>
        /// NPCs hidden in the fog of war say nothing. With isFlood set, the first player farther
        /// than 100 units away cancels the line, so in co-op the NPC must be within 100 units of
        /// every player. Example: 20 from one player and 150 from the other means silence.
        /// </summary>
        public static void PlayCharDialog(NpcBase npc, string text, bool isFlood, int filterDelay = 0)
        {
            if (npc == null || npc.StatusData.IsHidenInWarFog) return;

            foreach (var npcInstance in NpcController.Instance._playerNpcList)
            {
                if (isFlood && NpcController.GetPlayer(npcInstance.PlayerId) != null)
                    if (Vector3.Distance(npc.GetReyCastPosition(),
                            NpcController.GetPlayer(npcInstance.PlayerId).GetReyCastPosition()) > 100)
                        return;
            }

            // At least filterDelay frames must have passed since the last dialog or sound, so a
            // delay of 0 always passes. The text is shown for 60 and also sent to the NPC's slave
            // controller.
            if (Time.frameCount - _instance._dialogFilter >= filterDelay)
            {
                NpcController._instance._dialogFilter = Time.frameCount;
                npc.GetDialogController().ShowDialogTextAndRemoveOnTimer(text, 60);
                npc.NpcSlaveController.ShowDialog(text);
            }
        }
        
        /// <summary>
        /// Uses the same distance and frame filters as PlayCharDialog but has no fog-of-war check.
        /// Each entry in sounds must name a public field of AudioController holding a string array,
        /// because the sound is fetched by reflection.
        /// </summary>
        public static void PlaySoundDialog(NpcBase npc, String[] sounds, bool isFlood, int filterDelay = 0, bool loop = false)
        {
            if (npc == null) return;

            foreach (var npcInstance in NpcController.Instance._playerNpcList)
            {
                if (isFlood && NpcController.GetPlayer(npcInstance.PlayerId) != null)
                    if (Vector3.Distance(npc.GetReyCastPosition(),
                            NpcController.GetPlayer(npcInstance.PlayerId).GetReyCastPosition()) > 100)
                        return;
            }

            if (Time.frameCount - _instance._dialogFilter >= filterDelay)
            {
                NpcController._instance._dialogFilter = Time.frameCount;
                var randomIndex = UnityEngine.Random.Range(0, sounds.Length);
                var sound =
                    (String[]) typeof(AudioController).GetField(sounds[randomIndex])
                        .GetValue(AudioController.Instance);
                // The sound plays on the effects channel and is then placed at the NPC clip's
                // position with 100 and 50 as its sound properties, with the clip passed as the
                // last argument.
                AudioController.Instance.PlayAudio(sound, AudioController.ChannelTypeE.Effects, loop);
                AudioController.Instance.SetSoundProps(sound, npc.GetNpcCompsData().Clip.transform.position, 100f, 50f,
                    npc.GetNpcCompsData().Clip);
            }
        }

        /// <summary>
        /// Assigns the target only when FilterNpcTarget accepts it; an object without a TargetMono
        /// gives null and returns false.
        /// </summary>
        public static bool SetNpcTarget(NpcBase npc, GameObject target, bool ignoreBusy = false, bool ignoreLocked = true, Areas area = Areas.All, int maskRadius = 0, SelectNpcTarget.DistanceTypeE dist = SelectNpcTarget.DistanceTypeE.LessthenRadius)
        {
            TargetMono tar = TargetController.GetTargetFromObject(target);
            if (FilterNpcTarget(tar, npc, ignoreBusy, ignoreLocked, area, maskRadius, dist))
            {
                TargetController.SetTargetNpc(tar, npc);
                return true;
            }
            return false;
        }
        
        // set NPC target by its label.
        public static bool SetNpcTarget(NpcBase npc, String label, bool ignoreBusy = false, bool ignoreLocked = true, Areas area = Areas.All, int maskRadius = 0, SelectNpcTarget.DistanceTypeE dist = SelectNpcTarget.DistanceTypeE.LessthenRadius)
        {
            var tars = TargetController.GetTargetListByLabel(label);
            var res = new List<TargetMono>();
            if(tars != null)
            {
                foreach (var tar in tars)
                {
                    if (FilterNpcTarget(tar, npc, ignoreBusy, ignoreLocked, area, maskRadius, dist))
                    {
                        res.Add(tar);
                    }
                }
            }
            if(res.Count > 0)
            {
                TargetController.SetTargetNpc(res[UnityEngine.Random.Range(0, res.Count)], npc);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks run in this order: masked targets are always rejected, then the optional distance
        /// ring, lock, busy state and area. With the defaults, locked targets pass, busy ones fail
        /// and any area is accepted. Example: maskRadius 30 rejects a target 40 away in
        /// LessthenRadius mode, and one 20 away in the other mode.
        /// </summary>
        private static bool FilterNpcTarget(TargetMono tar, NpcBase npc, bool ignoreBusy = false, bool ignoreLocked = true, Areas area = Areas.All, int maskRadius = 0, SelectNpcTarget.DistanceTypeE dist = SelectNpcTarget.DistanceTypeE.LessthenRadius)
        {
            if (tar == null)
                return false;
            if (tar.IsMasked()) // ignore masked target
                return false;

            // check area mask
            if (maskRadius > 0)
            {
                if (dist == SelectNpcTarget.DistanceTypeE.LessthenRadius)
                {
                    // target radius should be less or equal then mask radius
                    if (Mathf.Abs(Vector2.Distance(npc.GetNpcCompsData().Clip.transform.position,
                        tar.transform.position)) > maskRadius)
                        return false;
                }
                else
                {
                    // target radius should be bigger or equal then mask radius
                    if (Mathf.Abs(Vector2.Distance(npc.GetNpcCompsData().Clip.transform.position,
                        tar.transform.position)) < maskRadius)
                        return false;
                }
            }

            // check if locked
            if (tar.Locked && !ignoreLocked)
                return false;

            // check if busy
            if (tar.IsBusy && !ignoreBusy)
                return false;

            // filter area
            if (area != Areas.All)
            {
                if (tar.Location != area)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Turns the character controller and box colliders on or off, skipping whichever is
        /// missing.
        /// </summary>
        public static void SetCollidersActive(NpcBase npc, bool active)
        {
            if (npc != null)
            {
                if (npc.GetNpcCompsData().CharController != null)
                    npc.GetNpcCompsData().CharController.enabled = active;
                if (npc.GetNpcCompsData().BoxColliders != null)
                    npc.GetNpcCompsData().BoxColliders.enabled = active;
            }
        }

        /// <summary>
        /// The first cop in list order that is not dead, or null when none is left.
        /// </summary>
        public static NpcBase GetCop()
        {
            return _instance._copNpcList.FirstOrDefault(e => !NpcStatusDataController.CompareToStatus(e, NpcStatusDataController.StatusE.IsDead));
        }

        /// <summary>
        /// Converts the 1-based PlayerId to a list index; 0 or any ID above the player count
        /// returns null.
        /// </summary>
        public static NpcBase GetPlayer(int playerId)
        {
            if (_instance._playerNpcList.Count < playerId || playerId == 0)
                return null;
            return _instance._playerNpcList[playerId - 1];
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see later changes, and
        /// DestroyAllNpc's Clear empties it for them too.
        /// </summary>
        public static List<NpcBase> GetAllPlayersList()
        {
            return _instance._playerNpcList;
        }

        public static NpcBase GetHellhound()
        {
            return _instance._hellHoundNpc;
        }

        /// <summary>
        /// Gives 0 when the NPC or its clip is missing.
        /// </summary>
        public static int GetNpcInstanceId(NpcBase npc)
        {
            if (npc != null && npc.GetNpcCompsData().Clip != null)
            {
                return npc.GetNpcCompsData().Clip.GetInstanceID();
            }
            return 0;
        }

        /// <summary>
        /// Tells the slave controller first, then destroys, one by one, every NPC whose AI
        /// component sits under this NPC's Face. Then it removes this NPC from the registry and
        /// destructs the AI children under its clip and the NPC itself. The player and special
        /// lists are not changed here.
        /// </summary>
        public static void DestructNpc(NpcBase npc)
        {
            if (npc == null)
                return;

            npc.NpcSlaveController.SendDestructNpc();

            var slavesAi = new List<NpcBaseAi>();
            // destroy slaves
            slavesAi.AddRange(npc.Face.GetComponentsInChildren<NpcBaseAi>());
            slavesAi.ForEach(e => DestructNpc(e.Npc));

            _instance._npcDictionary.Remove(npc.GetinstId());
            foreach (var ch in npc.GetNpcCompsData().Clip.GetComponentsInChildren<NpcBaseAi>())
            {
                if (ch != null && ch.Npc != null)
                    ch.Npc.Destruct();
            }
            npc.Destruct();
        }

        /// <summary>
        /// Takes a snapshot before destructing so the dictionary is not changed mid-loop. Only the
        /// dictionary and the player list are cleared; the special lists, counters and hellhound
        /// are left as they are, and Init must run again to restart the sweeps.
        /// </summary>
        public static void DestroyAllNpc()
        {
            var list = Instance._npcDictionary.Select(e => e.Value).ToList();
            foreach (var npc in list)
            {
                npc.Destruct();
            }
            _instance._npcDictionary.Clear();
            _instance._playerNpcList.Clear();
            FrameCreator.RemoveNormal(NpcInteractionsUpdate);
            FrameCreator.RemoveNormal(SearchUObjectInRange);
        }

        /// <summary>
        /// The first body with a pick sign that is less than 18 units away; in co-op the other
        /// player's body is passed over.
        /// </summary>
        public static NpcBase GetBodytoPick(NpcBase fromNpc)
        {
            // Relies on ShowPickSign as last set by NpcInteractionsUpdate and takes the first
            // match in dictionary order; a null source gives null.
            if (fromNpc == null)
                return null;
            NpcBase trg = null;
            foreach (var npc in _instance._npcDictionary.Values)
            {
                if (NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanBePickedByPlayer)
                    && npc.StatusData.ShowPickSign)
                {
                    var dist = Vector2.Distance(fromNpc.GetReyCastPosition(), npc.GetReyCastPosition());
                    if (dist < PICK_UP_BODY_RANGE)
                    {
                        trg = npc;
                        break;
                    }
                }
            }

            return trg;
        }

        /// <summary>
        /// The break after the first match means the list never holds more than one NPC, and there
        /// is no distance check.
        /// </summary>
        public static List<NpcBase> GetBodytoPickList()
        {
            var trg = new List<NpcBase>();
            foreach (var npc in _instance._npcDictionary.Values)
            {
                if (NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanBePickedByPlayer)
                    && npc.StatusData.ShowPickSign)
                {
                    trg.Add(npc);
                    break;
                }
            }

            return trg;
        }

        /// <summary>
        /// Searches layer mask 512 around a point and never returns players. A ray cast with mask
        /// 6656 is required only when rayCast is set, and a distance under 15 only when processSpot
        /// is set. Both conditions start as true and are only reassigned when their flag is on.
        /// </summary>
        public static List<NpcBase> GetNearList(Vector3 target, float radius,
            NpcStatusDataController.StatusE compareStatus, bool rayCast, bool processSpot)
        {
            var npcs = new List<NpcBase>();
            var hitColliders = Physics.OverlapSphere(target, radius, 512);
            var colliderCond = true;
            var spotCond = true;
            for (var i = 0; i < hitColliders.Length; i++)
            {
                var npcBase = GetNpcFromObject(hitColliders[i].gameObject);
                if (NpcStatusDataController.CompareToStatus(npcBase, compareStatus))
                {
                    if (!npcBase.StatusData.IsPlayer)
                    {
                        if (rayCast)
                            colliderCond = RaycastHelper.RaycastPingOneObject(target, npcBase.GetReyCastPosition(),
                                hitColliders[i].transform,
                                6656);
                        if (processSpot)
                            spotCond = Vector2.Distance(target, npcBase.GetReyCastPosition()) < 15;

                        if (spotCond && colliderCond)
                        {
                            npcs.Add(npcBase);
                        }
                    }
                }
            }

            return npcs;
        }

        /// <summary>
        /// Searches around the NPC's clip position, skips that clip itself, and, unlike
        /// GetNearList, can return players. The layer mask defaults to 512.
        /// </summary>
        public static List<NpcBase> GetNearbyNpcList(NpcBase fromNpc, float radius,
            NpcStatusDataController.StatusE compareStatus, bool rayCast, bool processSpot, int layerIndexData = 512)
        {
            var npcs = new List<NpcBase>();
            if (fromNpc == null)
                return npcs;
            var hitColliders = Physics.OverlapSphere(fromNpc.GetNpcCompsData().Clip.transform.position,
                radius, layerIndexData);
            var colliderCond = true;
            var spotCond = true;
            for (var i = 0; i < hitColliders.Length; i++)
            {
                if (GameObjectManager.GOManager.Equals(fromNpc.GetNpcCompsData().Clip.gameObject,
                    hitColliders[i].gameObject))
                    continue;
                var npcBase = GetNpcFromObject(hitColliders[i].gameObject);
                if (NpcStatusDataController.CompareToStatus(npcBase, compareStatus))
                {
                    if (rayCast)
                        colliderCond = RaycastHelper.RaycastPingOneObject(fromNpc.GetReyCastPosition(),
                            npcBase.GetReyCastPosition(), hitColliders[i].transform,
                            6656);
                    // Within 15 units the spot check passes. Farther away it still passes unless
                    // the searching NPC is playing Stand or Walk and the other NPC is behind it.
                    // Example: at 20 units, a walking, unflipped NPC does not see one at a smaller
                    // x; a running one, or one with no current clip, does.
                    if (processSpot)
                    {
                        spotCond = Vector2.Distance(fromNpc.GetReyCastPosition(), npcBase.GetReyCastPosition()) < 15;
                        if (!spotCond)
                        {
                            spotCond = true;
                            if (fromNpc.GetNpcCompsData().AnimatorComp.CurrentClip != null)
                            {
                                if (fromNpc.GetNpcCompsData().AnimatorComp.CurrentClip.name == NpcBase.AnimationTypeE.Stand.ToString() || fromNpc.GetNpcCompsData().AnimatorComp.CurrentClip.name == NpcBase.AnimationTypeE.Walk.ToString())
                                    spotCond = PropperDirection(fromNpc,npcBase.GetReyCastPosition());
                            }
                        }
                    }

                    if (spotCond && colliderCond)
                        npcs.Add(npcBase);
                }
            }

            return npcs;
        }

        /// <summary>
        /// Dead bodies that were reported but not covered go back to unreported; bodies marked by
        /// SpotAllNpc are covered and stay reported.
        /// </summary>
        public void SetAllNpcUnreported()
        {
            foreach (var npc in _instance._npcDictionary.Values)
            {
                if (npc.StatusData.IsDead && npc.StatusData.IsReportedToCops && !npc.StatusData.IsCovered)
                {
                    npc.StatusData.IsReportedToCops = false;
                }
            }
        }

        /// <summary>
        /// Every living merchant that is neither static nor stunned runs the merchant-finish tree;
        /// the rest are skipped.
        /// </summary>
        public void TakeItemFromMerchant()
        {
            foreach (var npc in GetNpcList())
            {
                if (!npc.StatusData.IsDead && !npc.StatusData.IsStatic && !npc.StatusData.IsStuned &&
                    npc.BaseAiComp.IsMerchant())
                {
                    BehaviourController.LoadAndRunTree(npc.BaseAiComp, BehaviourController.TreeBehE.ItemMerchantFinish);
                }
            }
        }

        /// <summary>
        /// No shuffling takes place: NPCs that can see others are taken in dictionary order. A max
        /// of 0 returns all of them, and max 3 returns the first three.
        /// </summary>
        public static List<NpcBase> GetRandomNpcList(int max = 0)
        {
            var npcs = new List<NpcBase>();
            foreach (var npc in _instance._npcDictionary.Values)
            {
                if (NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanSeeOtherNpc))
                {
                    if ((max > 0 && npcs.Count < max) || max == 0)
                        npcs.Add(npc);
                }
            }

            return npcs;
        }
        
        /// <summary>
        /// Matches NPCs that can see others and whose clip name starts with namePart.
        /// </summary>
        public static List<NpcBase> GetNpcListByNamePart(string namePart)
        {
            var npcs = new List<NpcBase>();
            foreach (var npc in _instance._npcDictionary.Values)
            {
                var canSeeOtherNpc = NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanSeeOtherNpc);
                if (canSeeOtherNpc && npc.ClipNameStartsWith(namePart))
                {
                    npcs.Add(npc);
                }
            }

            return npcs;
        }

        /// <summary>
        /// Both labels must exist. The NPC is moved to the teleport farther from it, and ties go to
        /// Teleport1. Example: 5 units from Teleport1 and 40 from Teleport2 lands it on Teleport2.
        /// </summary>
        public static void TeleportNpc(NpcBaseAi ai)
        {
            var teleport1 = TargetController.GetTargetByLabel("Teleport1");
            var teleport2 = TargetController.GetTargetByLabel("Teleport2");
            var dist1 = Vector2.Distance(
                ai.Npc.GetNpcCompsData().Clip.transform.position,
                teleport1.transform.position);
            var dist2 = Vector2.Distance(ai.Npc.GetNpcCompsData().Clip.transform.position,
                teleport2.transform.position);
            if (dist2 > dist1)
                ai.Npc.GetNpcCompsData().Clip.transform.position = teleport2.transform.position;
            else
                ai.Npc.GetNpcCompsData().Clip.transform.position = teleport1.transform.position;
        }

        /// <summary>
        /// Names the first nameable NPC in dictionary order and stops there, so each call names at
        /// most one NPC.
        /// </summary>
        public static void GiveName(string name)
        {
            if (NpcController.Instance.NpcNamed > 5)
                return;
            foreach (var npc in _instance._npcDictionary.Values)
            {
                if (NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanBeNamedByTwitch))
                {
                    Debug.Log("npccontroller give name to " + npc.GetNpcCompsData().Clip.name);
                    npc.EnableTwitchUserName(name);
                    NpcController.Instance.NpcNamed++;
                    return;
                }
            }
        }

        /// <summary>
        /// Runs only when Twitch is enabled, not in offline mode and in expanded mode; it sends the
        /// number of NPCs that can still be named.
        /// </summary>
        public static void SendMaxAvailableCharacterCountToNameIt()
        {
            if (!GameOptionsController.Instance.IsTwitchEnable()
                || GameOptionsController.Instance.IsTwitchOfflineEnable()
                || !GameOptionsController.Instance.IsTwitchExpandedMode())
            {
                return;
            }
            var total = 0;
            foreach (var npc in _instance._npcDictionary.Values)
            {
                if (NpcStatusDataController.CompareToStatus(npc, NpcStatusDataController.StatusE.CanBeNamedByTwitch))
                {
                    total++;
                }
            }

            ServerRequest.SetMaxCharacterCount(total);
        }

        /// <summary>
        /// This and the next four commands share one shape: find the NPC driven by that Twitch user
        /// and run one behaviour tree on it; an unknown user does nothing.
        /// </summary>
        public static void TryKillTwitchUserControllNpc(string name)
        {
            var npc = GetNpcControlledByTwitchUser(name);
            if (npc == null)
                return;
            BehaviourController.LoadAndRunTree(
                npc.BaseAiComp,
                BehaviourController.TreeBehE.TwitchKillerBeh);
        }

        public static void TryFollowTwitchUserControllNpc(string name)
        {
            var npc = GetNpcControlledByTwitchUser(name);
            if (npc == null)
                return;
            BehaviourController.LoadAndRunTree(
                npc.BaseAiComp,
                BehaviourController.TreeBehE.TwitchFollowBeh);
        }

        public static void TryDanceTwitchUserControllNpc(string name)
        {
            var npc = GetNpcControlledByTwitchUser(name);
            if (npc == null)
                return;
            BehaviourController.LoadAndRunTree(
                npc.BaseAiComp,
                BehaviourController.TreeBehE.TwitchDanceBeh);
        }

        public static void TryKickTwitchUserControllNpc(string name)
        {
            var npc = GetNpcControlledByTwitchUser(name);
            if (npc == null)
                return;
            BehaviourController.LoadAndRunTree(
                npc.BaseAiComp,
                BehaviourController.TreeBehE.TwitchKick);
        }

        public static void KillRandomTwitchUserControllNpc(string name)
        {
            var npc = GetNpcControlledByTwitchUser(name);
            if (npc == null)
                return;
            BehaviourController.LoadAndRunTree(
                npc.BaseAiComp,
                BehaviourController.TreeBehE.KillRandomFromTwitch);
        }

        /// <summary>
        /// Exact, case-sensitive comparison; the first match in dictionary order wins, and a null
        /// name returns null.
        /// </summary>
        private static NpcBase GetNpcControlledByTwitchUser(string name)
        {
            if (name == null)
                return null;
            foreach (var npc in _instance._npcDictionary.Values)
            {
                if (npc.HasTwitchUserName() && npc.GetTwitchUserName().Equals(name))
                    return npc;
            }

            return null;
        }

        /// <summary>
        /// The label is upper-cased before lookup. The move tree runs even when no target with that
        /// label exists, leaving the NPC's current target in place.
        /// </summary>
        public static void MoveNpcTwitch(string name, string target)
        {
            var npc = GetNpcControlledByTwitchUser(name);
            if (npc == null)
                return;
            var trg = TargetController.GetTargetByLabel(target.ToUpper());
            if (trg != null)
            {
                TargetController.SetTargetNpc(trg, npc);
            }

            BehaviourController.LoadAndRunTree(npc.BaseAiComp, BehaviourController.TreeBehE.MoveNpcTwitchBeh);
        }

        /// <summary>
        /// Only the exact, case-sensitive skin name "hen" has an effect, switching on the chicken
        /// animation.
        /// </summary>
        public static void TryChangeSkinTwitchUser(string name, string skin)
        {
            var npc = GetNpcControlledByTwitchUser(name);
            if (npc == null)
                return;
            if (skin.Equals("hen"))
                npc.GetNpcBaseAlternativeAnimation().EnableChickenAnimation();
        }

        /// <summary>
        /// Scans every NPC without stopping early, so if IDs ever repeated, the last match in
        /// dictionary order would be returned.
        /// </summary>
        public static NpcBase GetNpcByNpcId(int npcId)
        {
            NpcBase neededNpc = null;
            foreach (var npc in _instance._npcDictionary.Values)
            {
                if (npc.npcId == npcId)
                {
                    neededNpc = npc;
                }
            }
            return neededNpc;
        }

        /// <summary>
        /// Both caches are keyed by npcId: one holds the task, the other the ID of the target that
        /// task used.
        /// </summary>
        public static NpcCachedTaskList NpcCachedTaskList = new NpcCachedTaskList();
        public static NpcCachedTargetMonoList NpcCachedTargetMonoList = new NpcCachedTargetMonoList();

        /// <summary>
        /// Only the "ChaseTarget" task type is restored. The NPC gets the cached target back by
        /// target ID, its old chase data is reset and replaced by the cached data, and it starts
        /// the cached walk animation. Its slave receiver is also flagged as chasing. Other task
        /// types are ignored.
        /// </summary>
        private static void CheckForCachedTasks(NpcBase npc, int id)
        {
            var cachedTask = NpcCachedTaskList.GetTaskData(id);
            if (cachedTask == null)
                return;
            
            if (cachedTask.taskType.Equals("ChaseTarget"))
            {
                var targetMono = TargetController.GetTargetByTargetId(NpcCachedTargetMonoList.GetTargetMonoId(id));
                TargetController.SetTargetNpc(targetMono, npc);
                var chaseData = (ChaseTargetCacheData)cachedTask.taskData;
                npc.BaseAiComp.ChaseTargetCacheData.Reset();
                npc.BaseAiComp.ChaseTargetCacheData = chaseData;
                npc.LaunchAnimation(chaseData.AnimationWalk);
                npc.NpcSlaveReceiver.chase = true;
                npc.AddLog("chase target from cache " + npc.GetCurrentTarget().targetMonoId);
            }
        }

        /// <summary>
        /// Re-applies cached tasks to every registered NPC, in addition to the check CreateNpc does
        /// for each new one.
        /// </summary>
        public static void StartBehaviorAllNpc()
        {
            foreach (var npc in _instance._npcDictionary)
            {
                CheckForCachedTasks(npc.Value, npc.Value.npcId);
            }
        }

        /// <summary>
        /// Players are left out; only non-player NPCs whose current area matches are returned.
        /// </summary>
        public static List<NpcBase> GetNpcListFromLocation(Areas area)
        {
            return _instance._npcDictionary.Values.Where(e => e.StatusData.IsPlayer == false).Where(e => e.GetArea() == area).ToList();
        }

        /// <summary>
        /// Called when the live NPC count runs out, so hidden players become visible at the end of
        /// a level.
        /// </summary>
        private static void ShowHiddenPlayers()
        {
            GetAllPlayersList().ForEach(e =>
            {
                if (e.StatusData.PlayerIsHidden)
                    e.UnhidePlayer();
            }
                );
        }
        #endregion
        /// <summary>
        /// White is the face tint every NPC gets back at the start of each interaction sweep; green
        /// marks a body a player can pick up.
        /// </summary>
        private static Color whiteColor = new Color(1f, 1f, 1f);
        private static Color greenColor = new Color(0f, 1f, 0f);
    }
}
