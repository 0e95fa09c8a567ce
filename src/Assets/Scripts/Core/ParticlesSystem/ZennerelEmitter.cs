using UnityEngine;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.DisplayManager;
using Assets.Scripts.Utilites.MeshGenerator;
using System;

namespace Assets.Scripts.Core.ParticlesSystem {
	/// <summary>
	/// Runs in the editor as well as in play mode because of ExecuteInEditMode, so Start, OnEnable
	/// and FixedUpdate tick there too. Application.isPlaying checks limit auto-play, border culling
	/// and self-destruction to play mode. Each fixed tick counts a start delay, then a duration,
	/// and spawns bursts of particles by instantiating prefabs. Play, stop, flip and paint calls
	/// cascade into child emitters found among the direct children.
	/// </summary>
	[ExecuteInEditMode]
public class ZennerelEmitter : MonoBehaviour
{
	/// <summary>
	/// Called by StopEmitter right away, and once per stop by CheckOnStopActions. A parent emitter
	/// may overwrite it with its own OnStopAllAction when this emitter outlives the parent.
	/// </summary>
	public System.Action OnStopAction;
	/// <summary>
	/// Fires when this emitter stops, unless an active child has a longer GetRemainingTime. In that
	/// case it is moved onto that child's OnStopAction, so it fires when that child stops instead.
	/// </summary>
	public System.Action OnStopAllAction;
	/// <summary>
	/// Fired by DecreaseParticleCount once this emitter is stopped and its live count reaches
	/// exactly 0. CheckOnClearActions may hand it to a child whose particles live longer and then
	/// clear it here.
	/// </summary>
	public System.Action OnClearParticlesAction;
	/// <summary>
	/// Runs only when PlayEmitter actually starts the emitter, not when it returns early because
	/// the emitter is already running.
	/// </summary>
	public System.Action OnPlayAction;
	/// <summary>
	/// Runs each time a looping emitter's duration counter runs out and the loop restarts.
	/// </summary>
	public System.Action OnIterationAction;
    /// <summary>
    /// Parent for particles when GlobalContainer is set. A root emitter uses a scene-level object
    /// found by name; a child emitter uses a sibling object under its parent.
    /// </summary>
    private GameObject _globContainerObj;
    /// <summary>
    /// Scene-level parent used when RootContainer is set. It is created lazily by the first such
    /// particle and scaled by display type.
    /// </summary>
    private GameObject _rootContainerObj;
    /// <summary>
    /// The "ParticlesContainer" child of this object and the default parent of spawned particles,
    /// so they follow the emitter's transform.
    /// </summary>
    private GameObject _particlesContainerObj;
    /// <summary>
    /// Emitter component on transform.parent, if there is one. In the editor it is looked up again
    /// every tick so that hierarchy edits take effect.
    /// </summary>
    private ZennerelEmitter parentEmitter;
    /// <summary>
    /// Emission accumulator that gains 0.1 per emitting tick; reaching EmissionRate triggers one
    /// burst and resets it to 0. For example, EmissionRate 1 gives a burst roughly every ten ticks.
    /// </summary>
    private float _emissionRateCurr = 1f;
    /// <summary>
    /// Counts down one per tick from CustomTimer and stops at 0. It is rewound on play and on each
    /// loop, zeroed by StopEmitter, and read by TimerFinished.
    /// </summary>
    private float _customTimerCnt = 0f;
    /// <summary>
    /// Set to the last spawned particle's life, truncated to whole ticks, and decremented each
    /// tick. While it is above 0, GetEmmState reports the emitter as still busy when checkParticles
    /// is set.
    /// </summary>
    private int _lastParticleTimer = 0;
    /// <summary>
    /// True when the parent carries an emitter. Only an emitter with this false scans its child
    /// list in GetEmmState.
    /// </summary>
    private bool _isChild = false;
    /// <summary>
    /// Guards CheckOnStopActions so its callbacks run once per stop; PlayEmitter clears it.
    /// </summary>
    private bool _stopActionsDone = false;
    /// <summary>
    /// Incremented per spawned particle and decremented through DecreaseParticleCount. With
    /// SortByFirst it also feeds each new particle's depth.
    /// </summary>
    public int CurrentParticleCount = 0;
    /// <summary>
    /// Emitter settings plus runtime counters; state is the running flag that every tick branches
    /// on.
    /// </summary>
    public EmmiterData EmmData = new EmmiterData();
    /// <summary>
    /// Particle settings, copied into each spawned particle's own data by CreateParticle.
    /// </summary>
    public ParticleData PartData = new ParticleData();

    /// <summary>
    /// Gives a fresh component flat two-key curves wherever none are set. Gravity in particular is
    /// handed by reference to every particle.
    /// </summary>
    public ZennerelEmitter() {
        if(this.PartData.Gravity == null) {
            this.PartData.Gravity = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0, 0));
        }

        if(this.PartData.ScaleCurveX == null) {
            this.PartData.ScaleCurveX = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0, 0));
        }

        if(this.PartData.ScaleCurveY == null) {
            this.PartData.ScaleCurveY = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0, 0));
        }

        if(this.PartData.ParticleSpeed == null) {
            this.PartData.ParticleSpeed = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0, 0));
        }
    }

    /// <summary>
    /// Start and OnEnable both initialise. On the second call, ResetParams is skipped and
    /// PlayEmitter returns early if the first call already started the emitter.
    /// </summary>
    private void Start() {
        this.InitEmmiter();
    }

    private void OnEnable() {
        this.InitEmmiter();
    }

    /// <summary>
    /// The clear callback needs the emitter stopped and the count landing exactly on 0; a running
    /// emitter never fires it from here.
    /// </summary>
    public void DecreaseParticleCount() {
        this.CurrentParticleCount--;
        if(this.EmmData.state == false && this.CurrentParticleCount == 0 && OnClearParticlesAction != null) {
			OnClearParticlesAction ();
        }
    }

    /// <summary>
    /// Rerolls each random-mode setting from its range, then rewinds the emission accumulator, the
    /// duration counter and the custom timer.
    /// </summary>
    private void ResetParams() {
        if (this.EmmData.EmissionType == EmmiterData.EmissionEnum.Random) {
            this.EmmData.EmissionRate = UnityEngine.Random.Range(this.EmmData.EmissionRnd.x, this.EmmData.EmissionRnd.y);
        }
        if (this.EmmData.PrewarmEmission) {
            this._emissionRateCurr = this.EmmData.EmissionRate;
        }

        // The int cast truncates the rolled value, so a range of 10 to 20 yields 10 to 19, with 20
        // only if the roll hits the bound exactly.
        if (this.EmmData.DurationType == EmmiterData.DurationEnum.Random) {
            this.EmmData.Duration = (int)UnityEngine.Random.Range(this.EmmData.DurationRnd.x, this.EmmData.DurationRnd.y);
        }

        if (this.EmmData.DelayType == EmmiterData.DelayEnum.Random) {
            this.EmmData.StartDelay = (int)UnityEngine.Random.Range(this.EmmData.StartDelayRnd.x, this.EmmData.StartDelayRnd.y);
        }
        this._emissionRateCurr = 0;
        this.EmmData.DurartionCount = this.EmmData.Duration;

        this._customTimerCnt = this.EmmData.CustomTimer;
        // With DelayToZero, the delay counter starts at DelayOffset, so that many ticks of
        // StartDelay count as already elapsed.
        if (this.EmmData.DelayToZero) {
            this.EmmData.DelayCount = this.EmmData.DelayOffset;
        }
    }

    /// <summary>
    /// Shared by Start and OnEnable. It hides gizmos in play mode, drops container links and the
    /// live count, detects a parent emitter, ensures containers exist, resets parameters while
    /// stopped, and auto-plays in play mode.
    /// </summary>
    private void InitEmmiter() {
        if (Application.isPlaying) {
            this.EmmData.ShowGizmos = false;
        }
        // Links are cleared so that both containers are looked up again by name rather than reused
        // from before the component was disabled.
        this._particlesContainerObj = null;
        this._globContainerObj = null;
        this.CurrentParticleCount = 0;
        if (this.transform.parent != null) {
            // A ZennerelEmitter on the parent object makes this a child emitter, and it then
            // starts with the parent's PlayOnAwake setting instead of its own.
            this.parentEmitter = this.transform.parent.gameObject.GetComponent<ZennerelEmitter>();
            if (this.parentEmitter != null) {
                this._isChild = true;
            }
        }
        this.InitGlobalContainer();
        this.InitParticlesContainer();

        if (this.EmmData.state == false){
            ResetParams();
        }

        if (Application.isPlaying) {
            //  check is emmiter - child?
            if (parentEmitter == null) {
                this._isChild = false;
                if (this.EmmData.PlayOnAwake == true) {
                    this.PlayEmitter();
                }
            } else {
                if (parentEmitter.EmmData.PlayOnAwake == true) {
                    this.PlayEmitter();
                }
            }
        }
    }

    /// <summary>
    /// Reuses an existing child named "ParticlesContainer"; otherwise it creates one at zero local
    /// offset and unit scale, so particles placed in it match the emitter's own placement.
    /// </summary>
    private void InitParticlesContainer() {
		if (_particlesContainerObj == null) {
			//	link to container
			_particlesContainerObj = GOManager.GetChildByName (this.gameObject, "ParticlesContainer");
			//	if container is null - need a new one		
			if (_particlesContainerObj == null) {
				_particlesContainerObj = new GameObject ("ParticlesContainer");
				_particlesContainerObj.transform.parent = this.gameObject.transform;
				_particlesContainerObj.transform.localPosition = Vector3.zero;
				_particlesContainerObj.transform.localScale = Vector3.one;
			}
		}
    }

    /// <summary>
    /// Finds the container by name anywhere in the scene, or creates it at the scene root. Its
    /// scale is set from the display type: SD 1, FullHd 1.5, Retina 2; other display types leave
    /// the scale unchanged.
    /// </summary>
    private void InitRootContainer() {
        if (_rootContainerObj == null) {
            //  link to container
            _rootContainerObj = GameObject.Find("RootEmmitersContainer");

            //	if container is null - need a new one		
            if (_rootContainerObj == null) {
                _rootContainerObj = new GameObject("RootEmmitersContainer");
            }

            switch(DisplayController.CurrentDisplayType) {
                case DisplayController.DisplayType.SD:
                    _rootContainerObj.transform.localScale = new Vector3(1, 1, 1);
                    break;
                case DisplayController.DisplayType.FullHd:
                    _rootContainerObj.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                    break;
                case DisplayController.DisplayType.Retina:
                    _rootContainerObj.transform.localScale = new Vector3(2, 2, 2);
                    break;
                    
            }
        }
    }

    /// <summary>
    /// возвращает время работы эмиттера
    /// </summary>
    /// <returns></returns>
    public int GetRemainingTime() {
        // Computed from settings only, not from the running counters, so it does not shrink while
        // the emitter runs. For example, Duration 100, StartDelay 20 and DelayOffset 5 give 115
        // ticks; CheckOnStopActions compares children by this value.
        return this.EmmData.Duration + this.EmmData.StartDelay - this.EmmData.DelayOffset;
    }

    /// <summary>
    /// Overwrites every colour key and recurses through direct children that carry an emitter, so
    /// the whole emitter subtree is repainted. With changeAlpha false each key keeps its own alpha:
    /// key (10,20,30,128) painted (255,0,0,255) becomes (255,0,0,128).
    /// </summary>
    public void PaintAllEmmiter(Color32 color, bool changeAlpha = false) {
        for (int i = 0; i < this.PartData.ColorKeys.Length; i++) {
            if(changeAlpha) {
                PartData.ColorKeys[i] = color;
            } else {
                byte alpha = PartData.ColorKeys[i].a;
                PartData.ColorKeys[i] = color;
                PartData.ColorKeys[i].a = alpha;
            }
        }

        foreach(Transform t in transform) {
            ZennerelEmitter em = t.gameObject.GetComponent<ZennerelEmitter>();
            if (em != null) {
                em.PaintAllEmmiter(color, changeAlpha);
            }
        }
    }

    /// <summary>
    /// A root emitter shares one scene-level container found or created by name. A child emitter
    /// uses a container under its parent, shared by all sibling emitters, created at zero offset
    /// and unit scale.
    /// </summary>
    private void InitGlobalContainer() {
        //  root emmiter
        if (this.gameObject.transform.parent == null) {
            _globContainerObj = GameObject.Find("GlobalEmmitersContainer");
            //	if container is null - need a new one		
            if (_globContainerObj == null) {
                _globContainerObj = new GameObject("GlobalEmmitersContainer");
            }
        } else {    //  child emmiter
            //	link to container
            _globContainerObj = GOManager.GetChildByName (this.gameObject.transform.parent.gameObject, "GlobalEmmitersContainer");

            //	if container is null - need a new one		
            if (_globContainerObj == null) {
                _globContainerObj = new GameObject("GlobalEmmitersContainer");
                _globContainerObj.transform.parent = this.gameObject.transform.parent.gameObject.transform;
                _globContainerObj.transform.localPosition = Vector3.zero;
                _globContainerObj.transform.localScale = Vector3.one;
            }
        }		
    }

    /// <summary>
    /// All counters advance once per fixed step, so Duration, StartDelay, CustomTimer and
    /// PrewarmFrames are measured in fixed ticks, not seconds.
    /// </summary>
    private void FixedUpdate() {
        this.UpdateLogic();
    }

    private void UpdateLogic() {
        // The global freeze halts every counter, emission and callback check for all emitters
        // until it is cleared.
        if (EmitterGlobalData.FreezeEmmiter) {
            return;
        }

        // In the editor the hierarchy can change at any time, so child status is re-derived each
        // tick. A parent without an emitter leaves the earlier flag as it was.
        if(Application.isPlaying == false) {
            if (this.transform.parent != null) {
                this.parentEmitter = this.transform.parent.gameObject.GetComponent<ZennerelEmitter>();
                if (parentEmitter != null) {
                    this._isChild = true;
                }
            } else {
                this._isChild = false;
            }
        }

        if (this._customTimerCnt > 0) {
            this._customTimerCnt--;
        }

        if (this._lastParticleTimer > 0) {
            this._lastParticleTimer--;
        }

        //  Check emmiter works?
        if (this.EmmData.state == true) {
            // Delay first, then emission. For example, with StartDelay 30 and a play that set
            // DelayCount to DelayOffset 10, emission begins after 20 ticks.
            if (this.EmmData.DelayCount >= this.EmmData.StartDelay) {
                this.Updateduration();
                this.UpdateEmission();
            } else {
                this.EmmData.DelayCount++;
            }
        }
        // The clear check runs before the stop check, and both run every tick even while the
        // emitter is idle.
        this.CheckOnClearActions();
        this.CheckOnStopActions();


    }

    /// <summary>
    /// On the first tick after the running flag turns off, it fires OnStopAction, then resolves
    /// OnStopAllAction against children, then may destroy this object.
    /// </summary>
    private void CheckOnStopActions() {
        // The stop callbacks run once for each stop; PlayEmitter arms them again.
        if (EmmData.state == false && this._stopActionsDone == false) {
            this._stopActionsDone = true;
            if (OnStopAction != null) {
                OnStopAction();
            }

            if (this.OnStopAllAction != null) {
                // Picks the active child with the greatest GetRemainingTime above this emitter's
                // own. For example, if the parent has 115 and its active children have 80 and 150,
                // the 150 child's OnStopAction is replaced with OnStopAllAction.
                if (this.EmmData.childEmmitersList.Count > 0) {
                    bool longerChildFound = false;
                    ZennerelEmitter maxStopEmitter = this;

                    foreach (ZennerelEmitter em in EmmData.childEmmitersList) {
                        if (em.EmmData.state == true && maxStopEmitter.GetRemainingTime() < em.GetRemainingTime()) {
                            maxStopEmitter = em;
                            longerChildFound = true;
                        }
                    }
                    //  we cant find child with maximum time
                    if (longerChildFound == false) {
                        if (this.OnStopAllAction != null) {
                            this.OnStopAllAction();
                        }
                    } else {    // change method to child emitter
                        maxStopEmitter.OnStopAction = this.OnStopAllAction;
                    }
                } else {
                    if (this.OnStopAllAction != null) {
                        this.OnStopAllAction();
                    }
                }
            }

            if (Application.isPlaying) {
                // Destroying this object also destroys its children, including child emitters and
                // the local ParticlesContainer with its particles. Particles in the global or root
                // container remain.
                if (this.EmmData.DestroyOnStop) {
                    GameObject.DestroyImmediate(this.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Runs every tick while stopped. It hands the clear callback to the child that has live
    /// particles and the longest ParticleLifeFloat setting above the current best, then nulls its
    /// own, so the handoff happens at most once.
    /// </summary>
    private void CheckOnClearActions() {
        //  Если эмиттер закончил свою работу, т.е. нет дочерних эмиттеров для появления новых элементов
        if(EmmData.state == false && OnClearParticlesAction != null) {
            //  Находим макимальное время самой жизни у всех дочерних эмиттеров 
            bool longerChildFound = false;
            //  Да и сам эмиттер будет в кандидатах
            ZennerelEmitter maxClearEmitter = this;

            foreach (ZennerelEmitter em in EmmData.childEmmitersList) {
                //  проверяем, есть ли в дочернем эмиттере частицы
                if(em.CurrentParticleCount > 0 && em.PartData.ParticleLifeFloat > maxClearEmitter.PartData.ParticleLifeFloat) {
                    maxClearEmitter = em;
                    longerChildFound = true;
                    Debug.Log(1);
                }
            }

            //  передаем OnClearParticlesAction дочернему эмиттеру с макимально живой частицей
            if (longerChildFound == true) {
                maxClearEmitter.OnClearParticlesAction = this.OnClearParticlesAction;
                OnClearParticlesAction = null;
            }
        }
    }

    /// <summary>
    /// Toggles the flip and recurses through direct child emitters. A locked emitter returns before
    /// recursing, so its children are not toggled either.
    /// </summary>
    public void FlipParams() {
        if(PartData.LockFlipEmmiter == true) return;
        this.PartData.FlipEmitter = !this.PartData.FlipEmitter;
        foreach(Transform tr in transform) {
            ZennerelEmitter em = tr.GetComponent<ZennerelEmitter>();
            if(em != null) em.FlipParams();
        }
    }

    /// <summary>
    /// Same cascade as the toggle, but sets an explicit value, so repeated calls leave every
    /// unlocked emitter in the same state.
    /// </summary>
    public void FlipParams(bool state) {
        if(PartData.LockFlipEmmiter == true) return;
        PartData.FlipEmitter = state;
        foreach (Transform tr in transform) {
            ZennerelEmitter em = tr.GetComponent<ZennerelEmitter>();
            if (em != null) em.FlipParams(state);
        }
    }

    /// <summary>
    /// Releases references to the material, sprite prefabs, child list, data objects and callbacks.
    /// Nothing is released if PartData is already null.
    /// </summary>
    private void OnDestroy() {
        if (this.PartData != null) {
            this.PartData.renderMaterial = null;

            if (this.PartData.sprite != null && this.PartData.sprite.Length > 0) {
                for (int i = 0; i < this.PartData.sprite.Length; i++) {
                    this.PartData.sprite[i] = null;
                }
            }

            EmmData.childEmmitersList.Clear();
            this._globContainerObj = null;
            this.EmmData = null;
            this.PartData = null;

            this.parentEmitter = null;
            OnPlayAction = null;
            OnStopAction = null;
            OnClearParticlesAction = null;
            OnIterationAction = null;
            OnStopAllAction = null;
        }
    }

    /// <summary>
    /// Duration counts down by TimeLapse per tick. For example, with TimeLapse 2, a Duration of 100
    /// ends after 50 ticks.
    /// </summary>
    private void Updateduration() {
        this.EmmData.DurartionCount -= 1 * EmitterGlobalData.TimeLapse;

		// With a random start rotation and RandomAngleEachFrame set, the emitter's z angle is
		// rerolled every emitting tick.
		if (EmmData.EmmStartRotationType == EmmiterData.EmmStartRotationE.Random && EmmData.RandomAngleEachFrame == true ) {
			transform.eulerAngles = new Vector3(0,0,UnityEngine.Random.Range(EmmData.EmmiterStartRotation.x, EmmData.EmmiterStartRotation.y));
		}

        if (this.EmmData.DurartionCount <= 0) {
            // A non-looping emitter stops here. A looping one keeps running, fires
            // OnIterationAction, rerolls random settings and rewinds its counters.
            this.EmmData.state = this.EmmData.Looping;
            this.EmmData.simulate_editor = this.EmmData.Looping;

            if (this.EmmData.Looping && this.OnIterationAction != null) {
                this.OnIterationAction();
            }

			if (this.EmmData.Looping && EmmData.EmmStartRotationType == EmmiterData.EmmStartRotationE.Random) {
				transform.eulerAngles = new Vector3(0,0,UnityEngine.Random.Range(EmmData.EmmiterStartRotation.x, EmmData.EmmiterStartRotation.y));
			}

            if (this.EmmData.DurationType == EmmiterData.DurationEnum.Random) {
                this.EmmData.Duration = (int)UnityEngine.Random.Range(this.EmmData.DurationRnd.x, this.EmmData.DurationRnd.y);
            }

            if (this.EmmData.EmissionType == EmmiterData.EmissionEnum.Random) {
                this.EmmData.EmissionRate = UnityEngine.Random.Range(this.EmmData.EmissionRnd.x, this.EmmData.EmissionRnd.y);
            }

            if (this.EmmData.DelayType == EmmiterData.DelayEnum.Random) {
                this.EmmData.StartDelay = (int)UnityEngine.Random.Range(this.EmmData.StartDelayRnd.x, this.EmmData.StartDelayRnd.y);
            }

            this.EmmData.DurartionCount = this.EmmData.Duration;
            this._customTimerCnt = this.EmmData.CustomTimer;
            // The delay counter goes back to 0, not DelayOffset, so every later loop waits the
            // full StartDelay.
            this.EmmData.DelayCount = 0;
            this._emissionRateCurr = 0;
        }
    }

    private void UpdateEmission() {
        // создаем частицы
        this._emissionRateCurr += 0.1f;
        // A burst resets the accumulator before the border check, so a culled burst still waits
        // the full interval before the next one.
        if (this._emissionRateCurr >= this.EmmData.EmissionRate) {
            this._emissionRateCurr = 0;
            if (Application.isPlaying == true) {
                // In play mode, with DestroyOnBorder set, no particles spawn while the emitter's
                // world position is outside 0..Width or 0..Height.
                if(EmmData.DestroyOnBorder &&
                    (this.gameObject.transform.position.x > DisplayController.Width ||
                    this.gameObject.transform.position.x < 0 ||
                    this.gameObject.transform.position.y > DisplayController.Height ||
                    this.gameObject.transform.position.y < 0)){
                        return;
                }
            }
            // Each burst spawns Denisty particles, all in the same tick.
            for (int i = 0; i < EmmData.Denisty; i++) {
                this.CreateParticle();
            }
        }
    }

    /// <summary>
    /// Spawns one particle from the prefab at the next variation index. It sets up its data, parent
    /// container, position, rotation, velocity, life, floor, depth, scale and colour.
    /// </summary>
    private void CreateParticle() {
        //    -   Create Particle <3 !! :3
        if (this.PartData == null) {
            return;
        }

        // The variation index is incremented and wraps to 0 once it passes SpriteVariation-1, so
        // SpriteVariation 3 cycles 0,1,2. The index advances even when no prefab exists at it and
        // nothing spawns.
        this.PartData._countVariation++;
        if (this.PartData._countVariation > this.PartData.SpriteVariation -1 ) {
            this.PartData._countVariation = 0;
        }

        if (this.PartData.sprite != null && this.PartData.sprite.Length-1 >= this.PartData._countVariation && this.PartData.sprite[this.PartData._countVariation] != null) {
            //    -   найти источник спрайта (по варианту)
            GameObject obj = (GameObject)GameObject.Instantiate(this.PartData.sprite[this.PartData._countVariation]);
            //    -   проверить у источника спрайта есть ли у него компонент tk2dBaseSprite
            tk2dBaseSprite sprite = obj.GetComponent<tk2dBaseSprite>();

            GeneratedMesh meshComponent = null;

            // Type detection order is tk2dBaseSprite, then GeneratedMesh, then a nested emitter.
            // An instance with none of these is destroyed at once and is never counted.
            bool isEmmiter = false;
            bool isMesh = false;
            //  если такого нет, делаем пулинг спрайтов 
            if (sprite == null) {
                //  Если нет и такого компонента Mesh
                meshComponent = obj.GetComponent<GeneratedMesh>();
                if (meshComponent == null) {
                    var emitterComponent = obj.GetComponent<ZennerelEmitter>();
                    if (emitterComponent == null) {
                        GameObject.DestroyImmediate(obj);
                        return;
                    } else {
                        isEmmiter = true;
                        emitterComponent.PartData.IsEmitter = true;
                        // A nested emitter prefab is started as soon as it is instantiated.
                        emitterComponent.PlayEmitter();
                    }
                } else {
                    isMesh = true;
                    PartData.IsMesh = true;
                }
            }

            // проверяем нашу частицу на наличие скрипата управления - если нет - создаем его!
            Zennerel_particle particleScript = obj.GetComponent<Zennerel_particle>();
            if (particleScript == null) {
                particleScript = obj.AddComponent<Zennerel_particle>();
            }

            // Settings are cloned first, and the per-instance fields below are written afterwards,
            // so they take precedence over the clone.
            particleScript.PartData.CloneObject(PartData);
            particleScript.PartData._sprite = sprite;
            particleScript.PartData.Mesh = meshComponent;

            // The sprite renderer's sharedMaterial is replaced with the configured material, when
            // one is set.
            if(PartData.renderMaterial != null && sprite != null) {
                sprite.GetComponent<Renderer>().sharedMaterial = PartData.renderMaterial;
            }

            particleScript.PartData.IsEmitter = isEmmiter;
            particleScript.PartData.IsMesh = isMesh;
            

            // RootContainer takes precedence over GlobalContainer; otherwise the particle goes
            // into the local ParticlesContainer.
            if (this.EmmData.RootContainer) {
                //  если над-контейнера нет - попытаться его найти или создать
                if (_rootContainerObj == null) {
                    InitRootContainer();
                }

                // Without LockRootSize, the particle first gets unit local scale under the local
                // container. Assigning transform.parent keeps world scale, so the emitter's world
                // scale carries over into the root container.
                if (this.EmmData.LockRootSize == false ) {
                    obj.transform.parent = _particlesContainerObj.transform;
                    obj.transform.localScale = Vector3.one;
                }
                    obj.transform.parent = _rootContainerObj.transform;
            } else if (this.EmmData.GlobalContainer) {
                //  если контейнера нет - попытаться его найти или создать
                if (_globContainerObj == null) {
                    InitGlobalContainer();
                }
                GOManager.SetParent(_globContainerObj, obj, false);
                obj.transform.localScale = Vector3.one;
            } else {
                //  если контейнера нет - попытаться его найти или создать
                if (_particlesContainerObj == null) {
                    InitParticlesContainer();
                }
                GOManager.SetParent(_particlesContainerObj, obj, false);
                obj.transform.localScale = Vector3.one;
            }            

            // The count rises before the depth step below reads it, so the first particle gets
            // SortByFirst depth 0.001.
            this.CurrentParticleCount++;
            particleScript.PartData.ParentEmitter = this.gameObject.GetComponent<ZennerelEmitter>();

            obj.name = this.PartData.sprite[this.PartData._countVariation].name + "_generated";

            // Random start offsets are uniform within ±ParticleRandomStart on each axis. They are
            // added to the emitter's local or world position depending on LocalOffsetPosition. For
            // example, (5,0) gives x within 5 units either side and y unchanged.
            if (this.PartData.ParticleRandomStart.x != 0 || this.PartData.ParticleRandomStart.y != 0) {
                if (PartData.LocalOffsetPosition) {
                    obj.transform.localPosition = new Vector3(this.transform.localPosition.x + UnityEngine.Random.Range(-PartData.ParticleRandomStart.x, PartData.ParticleRandomStart.x)
                        , this.transform.localPosition.y + UnityEngine.Random.Range(-PartData.ParticleRandomStart.y, PartData.ParticleRandomStart.y)
                        , this.transform.localPosition.z);
                } else {
                    obj.transform.position = new Vector3(this.transform.position.x + UnityEngine.Random.Range(-PartData.ParticleRandomStart.x, PartData.ParticleRandomStart.x)
                        , this.transform.position.y + UnityEngine.Random.Range(-PartData.ParticleRandomStart.y, PartData.ParticleRandomStart.y)
                        , this.transform.position.z);
                }
            } else {
                // set position
                obj.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
            }

            // Normal mode applies the fixed start rotation. Any other mode adds a random
            // 0..RandomAngle on each axis.
            if (this.PartData.StartRotationType == ParticleData.StartPartcRotationE.Normal) {
                if (this.PartData.ParticleStartRotation != Vector3.zero) {
                    obj.transform.Rotate(this.PartData.ParticleStartRotation.x, this.PartData.ParticleStartRotation.y, this.PartData.ParticleStartRotation.z);
                }
            } else {
                obj.transform.Rotate(this.PartData.ParticleStartRotation.x + UnityEngine.Random.Range(0, this.PartData.RandomAngle.x)
                    , this.PartData.ParticleStartRotation.y + UnityEngine.Random.Range(0, this.PartData.RandomAngle.y)
                    , this.PartData.ParticleStartRotation.z + UnityEngine.Random.Range(0, this.PartData.RandomAngle.z));
            }

            // Unless LockParticleAngle is set, the particle also inherits the emitter's world z
            // angle.
            if (!this.PartData.LockParticleAngle) {
                obj.transform.Rotate(0, 0, this.gameObject.transform.eulerAngles.z);
            }
            
            //  set rotation
            float angle = UnityEngine.Random.Range(this.PartData.MiMaxSpeedVector.x, this.PartData.MiMaxSpeedVector.y);
            // The travel angle is rolled within MiMaxSpeedVector x..y, and FlipAngle is added
            // while flipped and unlocked.
            if (PartData.FlipEmitter && PartData.LockFlipEmmiter == false) {
                angle += PartData.FlipAngle;
            }
            if (this.PartData.autoRotate) {
                obj.transform.Rotate(0, 0, angle);
            }
            // The emitter is briefly rotated by the angle, its right vector is read as the
            // particle direction, and then it is rotated back. With emitter z 0 and angle 90,
            // SpeedVector is (0,1,0). Skipping the rotate-back would spin the emitter further on
            // every particle.
            this.gameObject.transform.Rotate(0, 0, angle);
            particleScript.PartData.SpeedVector = this.gameObject.transform.right;
            this.gameObject.transform.Rotate(0, 0, -angle);

            particleScript.PartData.SpeedYFloat = this.PartData.SpeedFloat;

            //  set Z order
            particleScript.PartData.ZOrder = 0;
            particleScript.PartData.DestroyOnBorder = EmmData.DestroyOnBorder;
            if (this.PartData.SortByFirst) {
                // SortByFirst gives later particles a higher ZOrder, 0.001 per particle, on top
                // of the depth set further down.
                particleScript.PartData.ZOrder += this.CurrentParticleCount * 0.001f;
            }
            // Life is rolled within ParticleLife x..y in Random mode; otherwise it is
            // ParticleLife.x.
            if (this.PartData.ParticleLifeType == ParticleData.ParticleLifeE.Random) {
                particleScript.PartData.ParticleLifeFloat = UnityEngine.Random.Range(this.PartData.ParticleLife.x, this.PartData.ParticleLife.y);
            } else {
                particleScript.PartData.ParticleLifeFloat = this.PartData.ParticleLife.x;
            }
            particleScript.PartData.RotationSpeed      = this.PartData.ParticleRotationSpeed;
            particleScript.PartData.ScaleSpeed         = this.PartData.ParticleScaleSpeed;
            particleScript.PartData.GravityCurve       = this.PartData.Gravity;

            // The floor is fixed at spawn time relative to the emitter's world y. For example, y
            // 200 with ParticleFloor.x -50 gives 150.
            if (this.PartData.FloorParticleType == ParticleData.PartcFloorE.Normal) {
                particleScript.PartData.ParticleFloorVal = this.transform.position.y + this.PartData.ParticleFloor.x;
            } else {
                particleScript.PartData.ParticleFloorVal = this.transform.position.y + UnityEngine.Random.Range(this.PartData.ParticleFloor.x, this.PartData.ParticleFloor.y);
            }

            particleScript.PartData.AutoRotateAngleMod = this.PartData.ParticleStartRotation.z;
            particleScript.PartData.PrewarmFrames = this.EmmData.PrewarmFrames;
            particleScript.PartData.Fliped = PartData.FlipEmitter;
            particleScript.PartData.UseTweenAsUpdate = EmmData.UseTweenParticle;

            // A flipped emitter with LockFlipParticle mirrors the particle through a negative x
            // local scale.
            if(PartData.FlipEmitter && PartData.LockFlipParticle) {
                obj.transform.localScale = new Vector3(-1, 1 ,1);
            }

            // Depth becomes the emitter's world z plus 0.01 per variation index, added to any
            // SortByFirst value. For example, z 5, variation 2 and count 3 give 0.003 + 5 + 0.02 =
            // 5.023.
            particleScript.PartData.ZOrder += this.gameObject.transform.position.z + PartData._countVariation * 0.01f;

            if (sprite != null) {
                // Random scale rolls each axis between ParticleSize and ParticleRandomSize, and
                // only when ParticleRandomSize is non-zero. The start colour is always the first
                // colour key.
                if (this.PartData.StartScaleType == ParticleData.StartScaleE.Random && this.PartData.ParticleRandomSize != Vector2.zero) {
                    sprite.scale = new Vector3(UnityEngine.Random.Range(this.PartData.ParticleSize.x, this.PartData.ParticleRandomSize.x), UnityEngine.Random.Range(this.PartData.ParticleSize.y, this.PartData.ParticleRandomSize.y), 1.0f);
                } else {
                    sprite.scale = new Vector3(this.PartData.ParticleSize.x, this.PartData.ParticleSize.y, 1.0f);
                }
                 sprite.color = this.PartData.ColorKeys[0];
            }

            if (meshComponent != null) {
                if (this.PartData.StartScaleType == ParticleData.StartScaleE.Random && this.PartData.ParticleRandomSize != Vector2.zero) {
                    meshComponent.Scale = new Vector3(UnityEngine.Random.Range(this.PartData.ParticleSize.x, this.PartData.ParticleRandomSize.x), UnityEngine.Random.Range(this.PartData.ParticleSize.y, this.PartData.ParticleRandomSize.y), 1.0f);
                } else {
                    meshComponent.Scale = new Vector3(this.PartData.ParticleSize.x, this.PartData.ParticleSize.y, 1.0f);
                }
                meshComponent.ColorVerts = this.PartData.ColorKeys[0];
            }

            // Truncated to whole ticks, so a life of 2.9 keeps the emitter busy for 2 more ticks.
            this._lastParticleTimer = (int)particleScript.PartData.ParticleLifeFloat;
        }
    }

    /// <summary>
    /// Turns only the direction helper objects, never the emitter itself. All three range helpers
    /// must be set, and min and max are then offset by the range bounds so they mark the emission
    /// arc.
    /// </summary>
    public void RotateEmitter(Vector3 angle) {
        if(this.EmmData.Vector != null) {
            this.EmmData.Vector.transform.eulerAngles = angle;
        }
        if(this.EmmData.VectorMin != null && this.EmmData.VectorMax != null && this.EmmData.VectorMirror != null) {
            this.EmmData.VectorMin.transform.eulerAngles = angle;
            this.EmmData.VectorMax.transform.eulerAngles = angle;
            this.EmmData.VectorMirror.transform.eulerAngles = angle;
            this.EmmData.VectorMin.transform.Rotate(0, 0, this.PartData.MiMaxSpeedVector.x);
            this.EmmData.VectorMax.transform.Rotate(0, 0, this.PartData.MiMaxSpeedVector.y);
        }
    }

    /// <summary>
    /// не позволяет более точно направлять эмиттер
    /// </summary>
    /// <param name="angle"></param>
    public void RotateDynamicEmitter(Vector3 angle) {
        // Rotates the helpers relative to their current orientation, rather than setting absolute
        // angles as RotateEmitter does. Min and max are then turned further by the range bounds.
        if(this.EmmData.Vector != null) {
            this.EmmData.Vector.transform.Rotate(angle);
        }
        if(this.EmmData.VectorMin != null && this.EmmData.VectorMax != null && this.EmmData.VectorMirror != null) {
            this.EmmData.VectorMin.transform.Rotate(angle);
            this.EmmData.VectorMax.transform.Rotate(angle);
            this.EmmData.VectorMirror.transform.Rotate(angle);
            this.EmmData.VectorMin.transform.Rotate(0, 0, this.PartData.MiMaxSpeedVector.x);
            this.EmmData.VectorMax.transform.Rotate(0, 0, this.PartData.MiMaxSpeedVector.y);
        }
    }

    /// <summary>
    /// Runs PrewarmFrames ticks at once, so the emitter starts as if it had already been running.
    /// For example, 30 means 30 ticks of delay, duration and emission are processed in a single
    /// call.
    /// </summary>
    private void UpdatePrewarm() {
        if (this.EmmData.PrewarmFrames > 0) {
            for (var i = 0; i < this.EmmData.PrewarmFrames; i++) {
                this.UpdateLogic();
            }
        }
    }

    /// <summary>
    /// set this emmiter & childs; set state to True
    /// </summary>
    public void PlayEmitter() {
        // Returning early keeps repeated calls from rewinding counters or firing OnPlayAction
        // again.
        if(this.EmmData.state == true) {
            return;
        }

        if (OnPlayAction != null) {
            OnPlayAction();
        }

        // resetting counter
        this.EmmData.DurartionCount = this.EmmData.Duration;
        this._customTimerCnt = this.EmmData.CustomTimer;
        this.EmmData.DelayCount = this.EmmData.DelayOffset;
        this.EmmData.simulate_editor = true;
        // set emmiter active
        this.EmmData.state = true;
        // Re-arms the once-per-stop callbacks for the next stop.
        this._stopActionsDone = false;

        if (this.EmmData.PrewarmEmission) {
            this._emissionRateCurr = this.EmmData.EmissionRate;
        }

        // The child list is rebuilt from direct children carrying an emitter. The stop and clear
        // handoffs and GetEmmState all rely on it.
        this.EmmData.childEmmitersList.Clear();

        // check child emitter, set them active
        foreach (Transform child in this.transform) {
            ZennerelEmitter emm = child.gameObject.GetComponent<ZennerelEmitter>();
            if (emm != null) {
                // Children take this emitter's PrewarmFrames, replacing their own, and are started
                // and prewarmed before this emitter prewarms.
                emm.EmmData.PrewarmFrames = this.EmmData.PrewarmFrames;
                emm.PlayEmitter();
                this.EmmData.childEmmitersList.Add(emm);
            }
        }
        this.UpdatePrewarm();
    }

    /// <summary>
    /// stop this emmiter & child emmitter. DOESNT DESTROY particles on scene
    /// </summary>
    public void StopEmitter() {
        // Rewinds the counters, stops, fires OnStopAction immediately, and recurses into direct
        // child emitters. If the emitter was running, CheckOnStopActions still runs its
        // once-per-stop callbacks on the next tick, because only it sets _stopActionsDone.
        this.EmmData.DurartionCount = this.EmmData.Duration;
        this._customTimerCnt = 0;
        this.EmmData.DelayCount = this.EmmData.DelayOffset;

        this.EmmData.state = false;
        if (OnStopAction != null) {
            OnStopAction();
        }

        foreach (Transform child in this.transform) {
            ZennerelEmitter emm = child.gameObject.GetComponent<ZennerelEmitter>();
            if (emm != null) {
                emm.StopEmitter();
            }
        }
    }

    /// <summary>
    /// Returns state of current and child emmiters
	/// Returns false if inactive!
    /// </summary>
    /// <param name="checkParticles">also check particle life</param>
    /// <returns></returns>
    public bool GetEmmState(bool checkParticles = true) {
        // Reports true while this emitter or an active child in the list is running. With
        // checkParticles, the last particle's remaining life also counts as running. Only a
        // non-child emitter scans its list, so the recursive call on a child reflects that child
        // alone.
        bool childrenDone = true;
        if (this._isChild == false) {
            foreach (ZennerelEmitter emm in this.EmmData.childEmmitersList) {
                // Children whose objects are inactive in the hierarchy are ignored, whatever their
                // state.
                if (emm.gameObject.activeInHierarchy) {
                    if (checkParticles) {
                        if (emm.EmmData.state == true || emm._lastParticleTimer > 0 || emm.GetEmmState(checkParticles) == true) {
                            childrenDone = false;
                            break;
                        }
                    } else {
                        if (emm.EmmData.state == true || emm.GetEmmState(checkParticles) == true) {
                            childrenDone = false;
                            break;
                        }
                    }
                }
            }
        }

        if(checkParticles) {
            if (childrenDone == true && this.EmmData.state == false && this._lastParticleTimer <= 0) {
                return false;
            }
        } else {
            if (childrenDone == true && this.EmmData.state == false) {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// True once the custom countdown reaches 0, including right after StopEmitter zeroes it.
    /// </summary>
    public bool TimerFinished() {
        return this._customTimerCnt <= 0;
    }
}
}
