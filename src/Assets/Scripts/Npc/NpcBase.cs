using System;
using System.Collections.Generic;
using Assets.Scripts.Char;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Weapons;
using UnityEngine;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// One character of the level, player or NPC: its clip (the instantiated prefab) with the
    /// components found on it, its status flags and parameters, and its AI component.
    /// </summary>
    public class NpcBase
    {
        public enum AnimationTypeE
        {
            Stand,
            Walk
        }

        private readonly NpcCompsData _comps = new NpcCompsData();
        private readonly List<string> _log = new List<string>();

        public int npcId;

        /// <summary>
        /// 1-based player number given by NpcController.SetPlayer; 0 for a non-player.
        /// </summary>
        public int PlayerId;

        public NpcStatusData StatusData = new NpcStatusData();

        public NpcParamsData ParamsData = new NpcParamsData();

        public Weapon CurrWeapon;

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
        public void Init(GameObject npObj)
        {
            if (npObj == null)
                return;
            var clip = UnityEngine.Object.Instantiate(npObj) as GameObject;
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
        /// Removes the clip from the scene.
        /// </summary>
        public void Destruct()
        {
            if (_comps.Clip != null)
                UnityEngine.Object.Destroy(_comps.Clip);
        }

        public void SetPlayer()
        {
            throw new NotImplementedException("issue 5");
        }

        public void ActivateBodySearch()
        {
            throw new NotImplementedException("issue 5");
        }

        public ControllData GetNpcControllData()
        {
            throw new NotImplementedException("issue 5");
        }

        public void ResetControllerToZeroPos()
        {
            throw new NotImplementedException("issue 5");
        }

        public void ResetControllerToDefaultPos()
        {
            throw new NotImplementedException("issue 5");
        }

        public void SetPrevTarget(TargetMono target)
        {
            throw new NotImplementedException("issue 5");
        }

        public TargetMono GetCurrentTarget()
        {
            throw new NotImplementedException("issue 5");
        }

        public void Kill()
        {
            throw new NotImplementedException("issue 5");
        }

        public DialogController GetDialogController()
        {
            throw new NotImplementedException("issue 5");
        }

        public NpcSlaveController NpcSlaveController
        {
            get { throw new NotImplementedException("issue 5"); }
        }

        public NpcSlaveReceiver NpcSlaveReceiver
        {
            get { throw new NotImplementedException("issue 5"); }
        }

        public NpcBaseAlternativeAnimation GetNpcBaseAlternativeAnimation()
        {
            throw new NotImplementedException("issue 5");
        }

        public void LaunchAnimation(AnimationTypeE animation)
        {
            throw new NotImplementedException("issue 5");
        }

        public void UnhidePlayer()
        {
            throw new NotImplementedException("issue 5");
        }

        public NpcInventory GetInventory()
        {
            throw new NotImplementedException("issue 7");
        }

        public void EnableTwitchUserName(string name)
        {
            throw new NotImplementedException("issue 11");
        }

        public bool HasTwitchUserName()
        {
            throw new NotImplementedException("issue 11");
        }

        public string GetTwitchUserName()
        {
            throw new NotImplementedException("issue 11");
        }

        public void AddTimer(int ticks, Action onComplete, bool nullAfterComplete)
        {
            throw new NotImplementedException("issue 6");
        }

        public void StartBloodSmashEmmiter()
        {
            throw new NotImplementedException("issue 6");
        }

        public void ShowHorizontalRoadBloodTraceAndHideBody()
        {
            throw new NotImplementedException("issue 6");
        }

        public void ShowBloodTraceEmm()
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
