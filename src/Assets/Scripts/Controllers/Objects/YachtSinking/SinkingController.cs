/*
 * Runs the yacht sinking sequence. Three stage objects are swapped by fading, characters in the
 * affected areas are woken and get the CastOutAndMaskedArea action, and one weapon repeatedly
 * damages killable characters standing in the collected damage areas. ShowStage starts the first
 * stage, the second stage, or both with a delay; the second needs the first to be active. Every
 * delay goes through TimerCustom objects that Update advances once per frame, and DeleteTimers
 * cancels them all, including the repeating damage.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Npc;
using Assets.Scripts.SceneObjects;
using Assets.Scripts.Weapons;
using UnityEngine;

namespace Assets.Scripts.Controllers.Objects.YachtSinking
{
    public class SinkingController : MonoBehaviour
    {
        public enum YachtStage
        {
            First,
            Second,
            Both
        }

        private const int DAMAGE_DELAY = 50;
        private const int DAMAGE_REFRESH = 10;
        private const int DELAY_AFTER_STAGE = 1300;
        private const int WEAPON_RADIUS = 10;
        private GameObject _stage0;
        private GameObject _stage1;
        private GameObject _stage2;
        private Weapon _weapon;
        private bool _firstStageActive;
        private bool _secondStageActive;

        /// <summary>
        /// Set in Awake, so Instance returns the last SinkingController to wake.
        /// </summary>
        private static SinkingController _instance;
        private bool _lightsTurnedOff;

        public static SinkingController Instance
        {
            get { return _instance; }
        }

        void Awake()
        {
            _instance = this;
        }

        // Use this for initialization
        void Start()
        {
            _stage0 = this.gameObject.GetChildByName("Stage0");
            _stage0.SetActive(true);
            _stage1 = this.gameObject.GetChildByName("Stage1");
            _stage1.SetActive(false);
            _stage2 = this.gameObject.GetChildByName("Stage2");
            _stage2.SetActive(false);

            // One weapon serves every damage tick; its kill callbacks, added in SetScoreOnKill,
            // award trap score for each kill.
            _weapon = new Weapon(Weapon.WeaponTypeE.KillAndHideBodyAfterFallAndCarriedBody);
            _weapon.Radius = WEAPON_RADIUS;

            SetScoreOnKill(23, "person is sinking".Transl());

            _lightsTurnedOff = false;
        }

        public void ShowStage(YachtStage stage)
        {
            switch (stage)
            {
                case YachtStage.First:
                    FirstStage();
                    break;
                case YachtStage.Second:
                    SecondStage();
                    break;
                case YachtStage.Both:
                    BothStages();
                    break;
            }
        }

        void TurnOffLights()
        {
            if (_lightsTurnedOff)
            {
                return;
            }

            // Set before the lookup, so lights are cracked at most once per controller, even if
            // YachtWindowLights is not found.
            _lightsTurnedOff = true;
            var go = GameObject.Find("UObjectsContainer/StaticZ/YachtWindowLights");
            if (go != null)
            {
                go.GetComponent<UObjYachtWindowsLights>().CrackLigths();
            }
        }

        void ActivateSmokeTrap()
        {
            var go = GameObject.Find("AssetRoot/Level/UObjectsContainer/StaticZ");
            var trapSmoke = go.GetChildByName("YachtSmoke");
            trapSmoke.GetComponent<UObjYachtSmoke>().ActivateTrap();

            trapSmoke = go.GetChildByName("YachtSmokeBig");
            trapSmoke.GetComponent<UObjYachtSmoke>().ActivateTrap();
        }

        void SetScoreOnKill(int score, string text = "")
        {
            // Each call appends another callback, so two calls would score every kill twice.
            _weapon.OnKillList.Add(() => { GameController.Instance.AddScoreTraps(score, text); });
        }

        static void FadeIn(GameObject go, GameObject goOff)
        {
            var alpha = new Core.Effects.Alpha(go);
            // Alpha is set to zero before the object is activated, so the new stage appears
            // transparent and then fades in; the old stage is switched off only from the OnFadeIn
            // callback.
            alpha.SetAlpha(0);

            go.SetActive(true);

            alpha.OnFadeIn = () => { goOff.SetActive(false); };
            alpha.FadeIn(1, 20);
        }

        static void WakeNpcInArea(params AreaManager.Areas[] areas)
        {
            var npcs = AreaManager.GetNpcsInAreas(areas);

            npcs.ForEach(npc => { npc.WakeNpc(); });
        }

        void AddDamageInArea()
        {
            // Repeating timer, not cleared after completion: it damages killable characters in
            // every area collected in _damageAreas every DAMAGE_REFRESH ticks until DeleteTimers.
            AddTimer(DAMAGE_REFRESH, () =>
            {
                // _damageAreas is read on each tick, so areas added later by the second stage join the
                // damage without a new timer.
                var npcList =
                    AreaManager.GetNpcsInDirectTargetAreas(_damageAreas.ToArray())
                        .Where(npc => npc.StatusData.IsKillable)
                        .ToList();
                npcList.ForEach(e =>
                {
                    DamageController.AddDamageToNpc(e, _weapon);
                });
            }, false);
        }

        void FirstStage()
        {
            if (_firstStageActive)
            {
                return;
            }

            // While a vehicle is on the level, the stage re-queues itself every 60 ticks and
            // checks again, doing nothing else until no vehicle remains.
            if (NpcVehicleController.Instance.IsAnyCarOnLevel())
            {
                AddTimer(60, FirstStage);
                return;
            }

            TurnOffLights();
            ActivateSmokeTrap();

            _stage2.SetActive(false);
            FadeIn(_stage1, _stage0);
            WakeNpcInArea(AreaManager.Areas.Yacht_Tailgate);
            AreaManager.AreaAction(AreaManager.AreaActions.CastOutAndMaskedArea, AreaManager.Areas.Yacht_Tailgate);

            _damageAreas.Add(AreaManager.Areas.Yacht_Tailgate);
            // Damage begins only DAMAGE_DELAY ticks after the tailgate area is cast out.
            AddTimer(DAMAGE_DELAY, () =>
            {
                AddDamageInArea();
            });

            NpcVehicleController.Instance.DestroyUObject(NpcVehicleBaseAi.VehicleAiTypeE.BoatHorizontal);
            SpawnerController.Instance.LaunchCustomSpawner("PoliceBoatHor");

            // Set last, so calls made while waiting for vehicles each queue a retry; only the
            // first retry that runs after the vehicles leave gets past the guard.
            _firstStageActive = true;
        }
        void SecondStage()
        {
            // Returns without retrying when the first stage is not yet active, so a call made
            // while FirstStage is still waiting for vehicles is lost.
            if (!_firstStageActive || _secondStageActive)
            {
                return;
            }

            if (NpcVehicleController.Instance.IsAnyCarOnLevel())
            {
                AddTimer(100, SecondStage);
                return;
            }

            _stage0.SetActive(false);

            FadeIn(_stage2, _stage1);
            WakeNpcInArea(AreaManager.Areas.Yacht_Stern, AreaManager.Areas.Yacht_RightBort);
            AreaManager.AreaAction(AreaManager.AreaActions.CastOutAndMaskedArea,
                AreaManager.Areas.Yacht_Stern, AreaManager.Areas.Yacht_RightBort);

            // Starts no damage timer of its own; after DAMAGE_DELAY it adds its two areas to the
            // list that the first stage's repeating timer already reads.
            AddTimer(DAMAGE_DELAY, () =>
            {
                _damageAreas.Add(AreaManager.Areas.Yacht_Stern);
                _damageAreas.Add(AreaManager.Areas.Yacht_RightBort);
            });
            NpcVehicleController.Instance.DestroyUObject(NpcVehicleBaseAi.VehicleAiTypeE.BoatHorizontal);
            _secondStageActive = true;
        }
        void BothStages()
        {
            FirstStage();
            // SecondStage runs DELAY_AFTER_STAGE ticks after this call; if FirstStage has not
            // finished waiting for vehicles by then, the guard in SecondStage drops the call.
            AddTimer(DELAY_AFTER_STAGE, SecondStage);
        }

        private List<AreaManager.Areas> _damageAreas = new List<AreaManager.Areas>();
	
        bool _completed = false;
        private List<TimerCustom> _timerList = new List<TimerCustom>();

        private void AddTimer(int ticks, System.Action onComplete, bool nullAfterComplete = true)
        {
            var timer = new TimerCustom();
            timer.InitTimer(ticks, () =>
            {
                if (onComplete != null)
                {
                    onComplete();
                }

                _completed = true;
            }, nullAfterComplete);
            _timerList.Add(timer);
        }

        public void DeleteTimers()
        {
            // Also removes the repeating damage timer and any pending stage retries.
            _timerList.Clear();
        }

        void Update()
        {
            // Indexed by count rather than foreach because callbacks add timers during the loop,
            // which a List enumerator would reject; timers added this way are processed in the
            // same frame.
            for (var i = 0; i < _timerList.Count; i++)
            {
                _timerList[i].ProcessTimer();
            }
        }
    }
}
