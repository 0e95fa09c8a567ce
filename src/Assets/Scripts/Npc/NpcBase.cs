using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Char;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.ParticlesSystem;
using Assets.Scripts.Weapons;
using UnityEngine;
using Achievements = Assets.Scripts.Controllers.Game.AchievementController.AchievementController;
using State = Assets.Scripts.Controllers.Game.AchievementController.SteamStatsAndAchievements.EClientGameState;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// One character of the level, player or NPC: its clip (the instantiated prefab) with the
    /// components found on it, its status flags and parameters, and its AI component.
    /// </summary>
    public class NpcBase
    {
        private readonly NpcInventory _inventory = new NpcInventory();

        public enum AnimationTypeE
        {
            Stand,
            Walk,
            Dance
        }

        private readonly NpcCompsData _comps = new NpcCompsData();
        private readonly List<string> _log = new List<string>();
        private readonly ControllData _controllData = new ControllData();
        private DialogController _dialogController;
        private TwitchUsernameNpcController _twitchUserName;
        private NpcSlaveController _slaveController;
        private readonly NpcSlaveReceiver _slaveReceiver = new NpcSlaveReceiver();
        private NpcBaseAlternativeAnimation _alternativeAnimation;
        private readonly List<TimerCustom> _timers = new List<TimerCustom>();
        private TargetMono _prevTarget;

        public int npcId;

        /// <summary>
        /// 1-based player number given by NpcController.SetPlayer; 0 for a non-player.
        /// </summary>
        public int PlayerId;

        public NpcStatusData StatusData = new NpcStatusData();

        public NpcParamsData ParamsData = new NpcParamsData();

        public Weapon CurrWeapon;

        /// <summary>
        /// The effects on the character (immunities, speed changes, ...), each at most once; kept
        /// by StatusEffectController.
        /// </summary>
        public readonly List<StatusEffectData> StatusEffects = new List<StatusEffectData>();

        public NpcBaseAi BaseAiComp { get; set; }

        /// <summary>
        /// The character's sprite; null when the clip has none.
        /// </summary>
        public tk2dSprite Face
        {
            get { return _comps.Face; }
        }

        /// <summary>
        /// Makes the clip as a live copy of the prefab and finds its parts: the sprite (Face), the
        /// character controller, the box collider and the sprite animator. A null prefab leaves
        /// the clip null.
        /// </summary>
        public void Init(GameObject prefab)
        {
            if (prefab == null)
                return;
            var clip = UnityEngine.Object.Instantiate(prefab) as GameObject;
            _comps.Clip = clip;
            _comps.Face = clip.GetComponentInChildren<tk2dSprite>(true);
            _comps.CharController = clip.GetComponent<CharacterController>();
            _comps.BoxColliders = clip.GetComponent<BoxCollider>();
            _comps.AnimatorComp = clip.GetComponentInChildren<tk2dSpriteAnimator>(true);
        }

        public NpcCompsData GetNpcCompsData()
        {
            return _comps;
        }

        /// <summary>
        /// The key of the NPC in NpcController: the instance id of its clip.
        /// </summary>
        public int GetinstId()
        {
            return _comps.Clip.GetInstanceID();
        }

        public void SetPostion(Vector3 position)
        {
            _comps.Clip.transform.position = position;
        }

        /// <summary>
        /// The point rays and distances are measured from: the clip's position.
        /// </summary>
        public Vector3 GetReyCastPosition()
        {
            return _comps.Clip.transform.position;
        }

        public AreaManager.Areas GetArea()
        {
            return AreaManager.GetObjectArea(GetReyCastPosition());
        }

        public bool ClipNameStartsWith(string namePart)
        {
            return _comps.Clip != null && _comps.Clip.name.StartsWith(namePart);
        }

        /// <summary>
        /// Keeps a line of the NPC's own log, stamped with the frame.
        /// </summary>
        public void AddLog(string text)
        {
            _log.Add(Time.frameCount + ": " + text);
        }

        /// <summary>
        /// Removes the clip from the scene and the character from NpcController's role lists; a
        /// viewer's name over it stops earning points.
        /// </summary>
        public void Destruct()
        {
            NpcController.RemoveFromSpecList(this);
            if (_twitchUserName != null)
                _twitchUserName.Destruct();
            if (_comps.Clip != null)
                UnityEngine.Object.Destroy(_comps.Clip);
        }

        /// <summary>
        /// Makes the character a player: one of the players, not an NPC of the level.
        /// </summary>
        public void SetPlayer()
        {
            StatusData.IsPlayer = true;
        }

        /// <summary>
        /// Settles, once the AI type is set, whether the NPC searches for bodies: only when its
        /// type lets it (CanSearchBodies) and has not switched the search off (EnableBodySearch);
        /// players never do.
        /// </summary>
        public void ActivateBodySearch()
        {
            StatusData.EnableBodySearch = StatusData.EnableBodySearch && StatusData.CanSearchBodies
                                          && !StatusData.IsPlayer;
        }

        /// <summary>
        /// The player's input of this frame, which its CharLogic reads in; an NPC's stays empty.
        /// </summary>
        public ControllData GetNpcControllData()
        {
            return _controllData;
        }

        /// <summary>
        /// Lets go of every key of the player's input: it stands still and does nothing while the
        /// players have no control (NpcController.CanPlayerControll).
        /// </summary>
        public void ResetControllerToZeroPos()
        {
            ControllData.CopyData(new ControllData { PlayerId = PlayerId }, _controllData);
        }

        /// <summary>
        /// Puts the player's input at rest when the players get control back
        /// (NpcController.CanPlayerControll): no key held from before counts until its CharLogic
        /// reads the keys again.
        /// </summary>
        public void ResetControllerToDefaultPos()
        {
            ResetControllerToZeroPos();
        }

        /// <summary>
        /// Remembers the target the NPC had when NpcController found it no new one.
        /// </summary>
        public void SetPrevTarget(TargetMono target)
        {
            _prevTarget = target;
        }

        /// <summary>
        /// The target the NPC was sent to (TargetController.SetTargetNpc); null when it has none.
        /// </summary>
        public TargetMono GetCurrentTarget()
        {
            return TargetController.GetAllTargets().FirstOrDefault(e => e.CurrentNpc == this);
        }

        /// <summary>
        /// Marks the character dead. A civilian counted among the level's remaining NPCs takes
        /// itself off the counter (NpcController.ChangeNpcCounter), and the last one wins the
        /// level; the last player in play to die loses it. Killing a dead character again does
        /// nothing.
        /// </summary>
        public void Kill()
        {
            if (StatusData.IsDead)
                return;
            if (StatusData.IsPlayer)
                Achievements.Instance.ProcessGameEvent(State.Die);
            else if (StatusData.IsStuned)
                Achievements.Instance.ProcessGameEvent(State.KillStuned);
            if (!StatusData.IsPlayer && StatusData.IsCallingCops)
                Achievements.Instance.ProcessGameEvent(State.KillCallingCop);
            StatusData.IsDead = true;
            if (ParamsData.IsAffectedOnCounter())
                NpcController.ChangeNpcCounter(-1);
            if (StatusData.IsPlayer && NpcController.CheckIsPlayerLast())
                GameController.Instance.LooseGame();
        }

        /// <summary>
        /// The speech bubble on the character, made from Gui/Hud/DialogBubble under its clip on
        /// first use.
        /// </summary>
        public DialogController GetDialogController()
        {
            if (_dialogController == null)
            {
                var bubble = GOManager.LoadFromResources("Gui/Hud/DialogBubble", _comps.Clip);
                _dialogController = bubble.GetComponent<DialogController>();
                _dialogController.Init();
            }
            return _dialogController;
        }

        public NpcSlaveController NpcSlaveController
        {
            get { return _slaveController ?? (_slaveController = new NpcSlaveController(this)); }
        }

        public NpcSlaveReceiver NpcSlaveReceiver
        {
            get { return _slaveReceiver; }
        }

        public NpcBaseAlternativeAnimation GetNpcBaseAlternativeAnimation()
        {
            return _alternativeAnimation ?? (_alternativeAnimation = new NpcBaseAlternativeAnimation(this));
        }

        /// <summary>
        /// Plays the clip of the animation's name from the character's animation library.
        /// </summary>
        public void LaunchAnimation(AnimationTypeE animation)
        {
            _comps.AnimatorComp.Play(animation.ToString());
        }

        /// <summary>
        /// Run after the character jumped to a teleport node's destination, which places it in the
        /// plane: it goes back to the depth of its place in the level (GOManager.FixZIndex), where
        /// the others can reach it.
        /// </summary>
        public void UpdateSpecEffect()
        {
            var transform = _comps.Clip.transform;
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.FixZIndex());
        }

        /// <summary>
        /// The hidden player comes out of hiding: it can again be killed and arrested
        /// (NpcStatusDataController).
        /// </summary>
        public void UnhidePlayer()
        {
            StatusData.PlayerIsHidden = false;
        }

        /// <summary>
        /// A character asleep drunk wakes up.
        /// </summary>
        public void WakeNpc()
        {
            StatusData.IsDrunkSleep = false;
        }

        public NpcInventory GetInventory()
        {
            return _inventory;
        }

        /// <summary>
        /// Shows the viewer's name over the character, from Gui/Hud/TwitchUserName made under its
        /// clip on first use; the viewer earns points while it shows.
        /// </summary>
        public void EnableTwitchUserName(string name)
        {
            if (_twitchUserName == null)
            {
                var label = GOManager.LoadFromResources("Gui/Hud/TwitchUserName", _comps.Clip);
                _twitchUserName = label.GetComponent<TwitchUsernameNpcController>();
                _twitchUserName.Init(this);
            }
            _twitchUserName.SetName(name);
        }

        public bool HasTwitchUserName()
        {
            return _twitchUserName != null && _twitchUserName.HasName();
        }

        /// <summary>
        /// Empty while no viewer's name was given.
        /// </summary>
        public string GetTwitchUserName()
        {
            return _twitchUserName != null ? _twitchUserName.GetTwitchUserName() : string.Empty;
        }

        /// <summary>
        /// Runs onComplete after the given number of physics ticks of the character, once when
        /// nullAfterComplete is set, otherwise again every that many ticks.
        /// </summary>
        public void AddTimer(int ticks, Action onComplete, bool nullAfterComplete)
        {
            var timer = new TimerCustom();
            timer.InitTimer(ticks, onComplete, nullAfterComplete);
            _timers.Add(timer);
        }

        /// <summary>
        /// Advances the character's timers by one physics tick; run by its AI component. A timer
        /// added by a callback starts counting on the next tick.
        /// </summary>
        public void ProcessTimers()
        {
            foreach (var timer in _timers.ToArray())
                timer.ProcessTimer();
        }

        /// <summary>
        /// A burst of blood over the character.
        /// </summary>
        public void StartBloodSmashEmmiter()
        {
            PlayEmitter(NpcCompsFarm.Instance.BloodSmashEmmiter);
        }

        /// <summary>
        /// The blood the character leaves on the road where it lies, then its body is hidden.
        /// </summary>
        public void ShowHorizontalRoadBloodTraceAndHideBody()
        {
            PlayEmitter(NpcCompsFarm.Instance.BloodTraceEmmiter);
            BaseAiComp.HideBody();
        }

        /// <summary>
        /// The blood the character leaves where it lies.
        /// </summary>
        public void ShowBloodTraceEmm()
        {
            PlayEmitter(NpcCompsFarm.Instance.BloodTraceEmmiter);
        }

        /// <summary>
        /// Plays a copy of the emitter prefab at the character, in front of the level, among the
        /// level's objects: the blood stays where it was shed.
        /// </summary>
        private void PlayEmitter(ZennerelEmitter prefab)
        {
            var emitter = (ZennerelEmitter)UnityEngine.Object.Instantiate(prefab);
            GOManager.SetParent(GameController.Instance.ObjectsContainer, emitter.gameObject);
            emitter.gameObject.SetActive(true);
            emitter.transform.position = GetReyCastPosition();
            GOManager.SetZ(emitter.gameObject, -0.001f);
            emitter.PlayEmitter();
        }
    }
}
