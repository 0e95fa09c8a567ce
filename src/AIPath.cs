/*
 * Moves an NPC along paths from the A* Seeker, stepping toward one path node per FixedUpdate. Init
 * must run first to cache the NPC, Seeker, transform and optional CharacterController, and
 * SetTarget then sets the goal and how path endpoints snap. While no result is awaited,
 * RebuildPath may ask the Seeker for a path, either to Target or, when Target lies in another area
 * and a lock applies, to a teleport node. A returned path is claimed and walked. At its end the
 * agent either finishes and fires OnPathCompleteAction, or jumps to the teleport destination and
 * plans again. ReleasePathData clears this shared state.
 */
using Assets.Scripts.Controllers.Npc;

using UnityEngine;
using Assets.Scripts.Npc;
using System;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.GameObjectManager;
using Pathfinding;

/// <summary>
/// AI for following paths.
/// Follows the path calculated by the Seeker, turning towards each node and moving along its right axis,
/// using a CharacterController when one is attached.
/// </summary>
[RequireComponent(typeof(Seeker))]
[AddComponentMenu("Pathfinding/AI/AIPath (generic)")]
public class AIPath : MonoBehaviour {
    public Transform Target;

    public Seeker SeekerComp;

    protected Transform Tr;

    /** Current path which is followed */
    protected Path Path;

    /** Controller for rigidbody/CharacterController */

    protected CharacterController Controller;
    /// <summary>
    /// Intermediate goal used while Target is in another area. While set, new paths aim at it, and
    /// reaching the end of the path moves the NPC to its TeleportDestination.
    /// </summary>
    private TargetMono _teleportTarget;
    public Action OnPathCompleteAction;
    public bool NotSlow = false;
    /// <summary>
    /// Index into Path.vectorPath of the node being approached. It starts at 1 when chasing and at
    /// 0 otherwise.
    /// </summary>
    private int _currentNodeIndex;

    public NpcParamsData.SpeedE CurrSpeedType = NpcParamsData.SpeedE.No;
    public float Speed = 3;
    /// <summary>
    /// Node count taken when a path is claimed. Zero means no path is being followed, and
    /// FixedUpdate then returns before moving.
    /// </summary>
    private int _maxNodeIndex;
    private float _startDistance;
    private float _turningSpeed = 400;
    /// <summary>
    /// Distance moved per tick. It is reset to Speed each tick and lowered near the last node, and
    /// SetChaseRebuildFilter divides by it to estimate ticks.
    /// </summary>
    public float _speedVar = 0;

    /// <summary>
    /// Distance to the last node within which the agent slows down.
    /// </summary>
    public float SlowdownDistance = 50;

    bool _searchNewPath = true;

    /// <summary>
    /// True from a path request until the Seeker returns a usable or failed path. While true,
    /// neither RebuildPath nor stuck detection requests another path.
    /// </summary>
    bool _waitforPathCalculate;
    /// <summary>
    /// Ticks since the last rebuild while chasing. A path is requested once it reaches
    /// _chaseRebuildFilter. When not chasing it never rises, so a rebuild happens only while the
    /// filter is zero or less.
    /// </summary>
    int _chaseRebuildCount;
    float _chaseRebuildFilter;

    float _distanceStuckCache;
    int _distanceStuckCount;
    private bool _chaseTarget = true;


    NpcBase _npc;
    /// <summary>
    /// Must run before the first FixedUpdate, which uses _npc and SeekerComp with no null check.
    /// </summary>
    public void Init(NpcBase npc)
    {
        _npc = npc;
        SeekerComp = GetComponent<Seeker>();
        Tr = transform;
        Controller = GetComponent<CharacterController>();

    }


    private void OnDisable()
    {
        ReleasePathData();
    }
    /// <summary>
    /// Chasing keeps the path's end at the target's exact position, while a plain move snaps it to
    /// the nearest node. Zeroing both counters makes the next free RebuildPath request a path at
    /// once, since 0 &gt;= 0.
    /// </summary>
    public void SetTarget(Transform target, bool chaseTarget)
    {
       Target = target;
      
        _chaseTarget = chaseTarget;
        if (chaseTarget)
        {
            SeekerComp.startEndModifier.exactStartPoint = StartEndModifier.Exactness.ClosestOnNode;
            SeekerComp.startEndModifier.exactEndPoint = StartEndModifier.Exactness.Original;
        }
        else
        {
            SeekerComp.startEndModifier.exactStartPoint = StartEndModifier.Exactness.ClosestOnNode;
            SeekerComp.startEndModifier.exactEndPoint = StartEndModifier.Exactness.ClosestOnNode;
        }

        _chaseRebuildCount = 0;
        _chaseRebuildFilter = 0;
    }

    private void RebuildPath()
    {

        if (_chaseTarget)
        {
            _chaseRebuildCount++;
        }

        if (_chaseRebuildCount >= _chaseRebuildFilter)
        {
            _chaseRebuildCount = 0;

            // A pending teleport node is dropped once the NPC shares an area with Target. Areas
            // are compared by their string form.
            if (_teleportTarget != null)
            {
                var targetArea = AreaManager.GetObjectArea(Target.transform.position);
                var ownArea = AreaManager.GetObjectArea(_npc.GetReyCastPosition());
                if (targetArea.ToString() == ownArea.ToString())
                {
                    _teleportTarget = null;
                }
            }
            

            // The filter is set from the old path before the new one is requested, so it reflects
            // where the agent is now.
            if (_searchNewPath && Target!= null && _teleportTarget==null)
            {
                SetChaseRebuildFilter();
                CalculateTeleportTarget();
                if (_teleportTarget!= null)
                {

                    SearchPath(_teleportTarget.gameObject.transform);
                }
                else
                {
                    SearchPath(Target);
                }
                _waitforPathCalculate = true;
            }
        }


    }

    /// <summary>
    /// Sets the filter to the estimated ticks needed to reach the current node. For example, 30
    /// units at _speedVar 3 gives 10 ticks. At the last node the filter is a fixed 5. With no path,
    /// or an index out of range, it is left unchanged.
    /// </summary>
    private void SetChaseRebuildFilter()
    {
        if (Path!=null && Path.vectorPath!=null && Path.vectorPath.Count > _currentNodeIndex)
        {
            if (_currentNodeIndex >= Path.vectorPath.Count - 1)
            {
                _chaseRebuildFilter = 5f;
            }
            else
            {
                var targetPos = Path.vectorPath[_currentNodeIndex];
                var distance = Vector2.Distance(transform.position, targetPos);


                _chaseRebuildCount = 0;
                _chaseRebuildFilter = distance / _speedVar;
            }
        }
        
    }

    /// <summary>
    /// Only acts when the two areas differ. If Target's area is locked, a teleport into it is
    /// chosen; if only the NPC's area is locked, a teleport out of it is chosen. If neither is
    /// locked, _teleportTarget is not set, and the path goes straight to Target.
    /// </summary>
    private void CalculateTeleportTarget()
    {
        var targetArea = AreaManager.GetObjectArea(Target.transform.position);
        var ownArea = AreaManager.GetObjectArea(_npc.GetReyCastPosition());
        if (targetArea.ToString() != ownArea.ToString())
        {
            if (AreaManager.IsAreaLocked(targetArea))
            {
                _teleportTarget= TargetController.GetTeleportNodetoArea(targetArea);
            }
            else if(AreaManager.IsAreaLocked(ownArea) && !AreaManager.IsAreaLocked(targetArea))
            {

                _teleportTarget = TargetController.GetTeleportFromThisArea(ownArea);
            }
        }
      
      
    }


    /// <summary>
    /// A null target only logs and returns, so the wait flag stays as it was.
    /// </summary>
    public void SearchPath(Transform target)
    {
        if (target == null)
        {
            Debug.Log("Target is null");
            return;
        }
        SeekerComp.StartPath(new Vector3(transform.position.x, transform.position.y, transform.position.z), target.position);
        _waitforPathCalculate = true;
    }




    void FixedUpdate()
    {
        // Chase bookkeeping runs every tick, before any planning or movement.
        NpcParamsData.ProcessChase(_npc);

        if (!_waitforPathCalculate)
        {
            RebuildPath();
        }


        // A result is accepted only if it has points. A path with an error releases the wait so
        // RebuildPath can ask again.
        if (SeekerComp.GetCurrentPath() != null && _waitforPathCalculate)
        {

            Path = SeekerComp.GetCurrentPath();
            if (Path != null && Path.vectorPath.Count > 0)
            {
                
                _waitforPathCalculate = false;
                if (_chaseTarget)
                {
                    _currentNodeIndex = 1;
                }
                else {

                    _currentNodeIndex = 0;
                }
                _maxNodeIndex = Path.vectorPath.Count;
                // Claiming keeps the Seeker from recycling the path until ReleasePathData releases
                // it.
                Path.Claim(this);

            }
            else if (Path != null && Path.error)
            {
                // A plan that failed is asked for again on the next tick.
                _waitforPathCalculate = false;
            }
        }

        if (_maxNodeIndex == 0 || Path == null || Path.vectorPath == null || Path.vectorPath.Count <= 0)
        {
            return;
        }

       
        if (_currentNodeIndex < Path.vectorPath.Count) {

            var targetPos = Path.vectorPath[_currentNodeIndex];
            _speedVar = Speed;
            var distance = Vector2.Distance(transform.position, targetPos);
            CheckStuck(distance);
            // Only the final node slows the agent, in proportion to distance. For example, Speed 3
            // at 20 of 50 units gives _speedVar 1.2.
            if (distance < SlowdownDistance && _currentNodeIndex == _maxNodeIndex - 1 && NotSlow==false)
            {
                _speedVar = Speed * (distance / SlowdownDistance);
            }


            RotateTowards(targetPos);

            // A node counts as reached within 2 units. When chasing with no teleport pending, the
            // index runs past the end, and movement stops until a rebuild or ChaseFinished.
            if (distance <= 2f)
            {
                _currentNodeIndex++;
                _chaseRebuildCount = 0;
                if (_currentNodeIndex >= _maxNodeIndex)
                {
                    if (_teleportTarget == null && _chaseTarget==false)
                    {
                        _npc.AddLog("finish path");
                        FinishPath();
                    }
                    else if(_teleportTarget != null)
                    {

                        // The NPC's Clip is moved to the destination in x and y, and the teleport
                        // is cleared before replanning, so the new path goes to Target.
                        _npc.GetNpcCompsData().Clip.transform.position = new Vector2(_teleportTarget.TeleportDestination.position.x, _teleportTarget.TeleportDestination.position.y);
                        _npc.UpdateSpecEffect();
                        _teleportTarget = null;
                        if (_teleportTarget!=null)
                        {
                            SearchPath(_teleportTarget.transform);
                        }
                        else
                        {

                            SearchPath(Target);
                        }
                        
                    }
                }
            }
            else
            {
                RotateTowards(targetPos);
                TranslateObject();

            }




        }

        // The chase end is checked every tick, even when there is no path.
        if (_chaseTarget &&  _npc.ParamsData.ChaseFinished())
        {
            _npc.AddLog("finish path");
            FinishPath();
        }
    }

    private void CheckStuck(float distance)
    {
        // A tick counts as stuck when the distance to the node changes by less than Speed. After
        // more than 100 such ticks in a row, a new path to Target (or to a pending teleport node)
        // is requested.
        if (Mathf.Abs(_distanceStuckCache - distance) < Speed)
        {
            _distanceStuckCount++;
        }
        else
        {
            _distanceStuckCount = 0;
        }

        // The cache is updated every tick, so the comparison is always against the previous tick.
        _distanceStuckCache = distance;


        if (_distanceStuckCount>100 && !_waitforPathCalculate)
        {
            // A pending teleport node stays the goal, as RebuildPath plans it.
            var targetPosition = _teleportTarget != null ? _teleportTarget.transform.position : Target.position;
            SeekerComp.StartPath(new Vector3(transform.position.x, transform.position.y, transform.position.z), targetPosition);
            _waitforPathCalculate = true;
            _distanceStuckCount = 0;
            
        }
    }


    /// <summary>
    /// The callback is cleared after it runs, so each assignment fires at most once.
    /// ReleasePathData then clears Target, which stops further rebuilds until SetTarget is called.
    /// </summary>
    void FinishPath()
    {

        if (OnPathCompleteAction != null)
        {
                OnPathCompleteAction();
        }
        OnPathCompleteAction = null;
        ReleasePathData();
    }





    /** Stops movement and calculation of a new path and removes it from the Seeker */
    public void ReleasePathData()
    {
        // The claim is released first, and the path is then marked as errored. Resetting
        // _maxNodeIndex to zero makes FixedUpdate skip movement.
        SeekerComp.ReleaseClaimedPath();
        if (Path != null)
        {
            Path.Error();
        }
        Path = null;
        _waitforPathCalculate = false;
        _maxNodeIndex = 0;
        _currentNodeIndex = 0;
        Target = null;
        _teleportTarget = null;
        _searchNewPath = true;
    }


    /** Moves the agent with #Speed */
    private void TranslateObject()
    {
        // Moves along the local right axis, which RotateTowards points at the node. The step is
        // _speedVar per tick and is not scaled by Time.deltaTime.
        if (Speed <= 0f) return;


        if (Controller != null)
        {
            Controller.Move(gameObject.transform.right * _speedVar);
        }
        else
        {
            transform.Translate(new Vector3(_speedVar, 0, 0), Space.Self);
        }
        return;

    }

    /** Rotate towards a given point */
    public void RotateTowards(Vector3 targetPoint)
    {
        // While approaching node 0 or 1, the agent faces the point instantly, skipping rotations
        // that contain NaN. Later nodes turn gradually.
        if (_currentNodeIndex <= 1)
        {
            Quaternion rotation = GOManager.FaceObject(new Vector2(transform.position.x, transform.position.y), targetPoint, GOManager.FacingDirection.RIGHT);
            if (IsNaN(rotation) == false)
            {
                transform.rotation = rotation;
            }
            return;
        }

        if (Speed <= 0f) return;

        Quaternion startRotation = transform.rotation;
        Quaternion wantedRotation;

        // The wanted rotation is found by facing the point, reading the rotation, and restoring
        // the old one. If any coordinate is NaN, the two rotations match and the agent does not
        // turn.
        if (!float.IsNaN(transform.position.x))
        {
            if (!float.IsNaN(transform.position.y))
                if (!float.IsNaN(targetPoint.x) && !float.IsNaN(targetPoint.y) && !float.IsNaN(targetPoint.z))
                    transform.rotation = GOManager.FaceObject(new Vector2(transform.position.x, transform.position.y), targetPoint, GOManager.FacingDirection.RIGHT);
        }

        wantedRotation = transform.rotation;
        transform.rotation = startRotation;
        var distance = Vector2.Distance(transform.position, targetPoint);
        // The turn rate grows with Speed squared and shrinks with distance. For example, Speed 3
        // at 60 units gives 400·9/60 = 60; times a deltaTime of 0.02 that is 1.2, which Slerp
        // clamps to a full turn.
        var turnSpeed = (_turningSpeed * Speed * Speed);
        float turnRate = turnSpeed / distance;

        transform.rotation = Quaternion.Slerp(startRotation, wantedRotation, turnRate * Time.deltaTime);
    }


    /// <summary>
    /// Used so that a degenerate facing result is never written to the transform.
    /// </summary>
    private bool IsNaN(Quaternion q)
    {
        return float.IsNaN(q.x) || float.IsNaN(q.y) || float.IsNaN(q.z) || float.IsNaN(q.w);
    }
}
