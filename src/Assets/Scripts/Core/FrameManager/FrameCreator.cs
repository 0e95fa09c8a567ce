/*
 * Runs registered callbacks from Unity's Update, FixedUpdate and LateUpdate through one hidden
 * GameObject. Init must be called first: it creates that object under the scene object named
 * EnterPoint and attaches FrameCreatorScript, whose three Unity messages call InvokeNormal,
 * InvokeFixed and InvokeLateUpdate. Each Add method wraps a delegate and an optional delay in an
 * ActionMethod and puts it in the matching list. The Invoke methods add the frame's delta time to
 * each entry and run it once its delay is reached. All state lives in one static FrameCreator
 * instance shared by every caller.
 */
namespace Assets.Scripts.Core.FrameManager
{
    using System;
    using System.Collections.Generic;
    using Assets.Scripts.Core.GameObjectManager;
    using UnityEngine;

    public class FrameCreator
    {
        /// <summary>
        /// Created once in the static constructor; every static method works on it.
        /// </summary>
        private static readonly FrameCreator instance;

        private bool _isInit;
        private GameObject _object;
        private List<ActionMethod> _actionListNormal = new List<ActionMethod>();
        private List<ActionMethod> _actionListFixed = new List<ActionMethod>();
        private List<ActionMethod> _actionListLateUpdate = new List<ActionMethod>();
        private string _parentName = "EnterPoint";
        private string _objectName = "FrameCreator";
        private GameObject _parent;
        private static float _timeLeft;

        private FrameCreator()
        {
        }

        public static FrameCreator Instance
        {
            get
            {
                return instance;
            }
        }

        static FrameCreator()
        {
            instance = new FrameCreator();
            _timeLeft = 0;
        }

        /// <summary>
        /// Call once: a second call adds another object whose script also runs every list, so each
        /// callback would fire twice a frame.
        /// </summary>
        public static void Init()
        {
            Instance._parent = GameObject.Find(Instance._parentName);
            Instance._object = new GameObject(Instance._objectName);
            GOManager.SetParent(Instance._parent, Instance._object, true);
            if (Instance._object != null)
            {
                Instance._object.AddComponent<FrameCreatorScript>();
                Instance._isInit = true;
            }
        }

        public static void InvokeFixed()
        {
            // Inside FixedUpdate, Unity's Time.deltaTime returns the fixed time step, so delays in
            // this list count fixed-step time.
            Instance._actionListFixed.ForEach((act) =>
            {
                act.CurrDelayCnt += Time.deltaTime;
                if (act.Delay <= act.CurrDelayCnt)
                {
                    if (act.DoDebug)
                    {
                        Debug.Log("Invoke Method Name:" + act.Act.Method.Name + " Frame:" + Time.frameCount);
                    }

                    act.Act();
                    act.CurrDelayCnt = 0;
                }
            });
        }

        public static void InvokeNormal()
        {
            // The counter restarts at 0 after firing and drops any overshoot: with Delay 0.5 and
            // 0.3 seconds per frame it reaches 0.3, then 0.6 and fires, so the call repeats every
            // 0.6 seconds. A Delay of 0 runs the callback on every call.
            Instance._actionListNormal.ForEach((act) =>
            {
                act.CurrDelayCnt += Time.deltaTime;
                if (act.Delay <= act.CurrDelayCnt)
                {
                    if (act.DoDebug)
                    {
                        Debug.Log("Invoke Method Name:" + act.Act.Method.Name + " Frame:" + Time.frameCount);
                    }

                    act.Act();
                    act.CurrDelayCnt = 0;
                }
            });
        }

        public static void InvokeLateUpdate()
        {
            Instance._actionListLateUpdate.ForEach((act) =>
            {
                act.CurrDelayCnt += Time.deltaTime;
                if (act.Delay <= act.CurrDelayCnt)
                {
                    if (act.DoDebug)
                    {
                        Debug.Log("Invoke: " + act.Act.Method.Name + " Frame:" + Time.frameCount);
                    }

                    act.Act();
                    act.CurrDelayCnt = 0;
                }
            });
        }

        /// <summary>
        /// Before Init the call is ignored without any message. Removing first keeps one entry per
        /// delegate, so adding the same one again replaces the old entry and restarts its delay
        /// count.
        /// </summary>
        public static void AddFixed(Action act, float delay = 0f, bool doDebug = false)
        {
            if (!Instance._isInit)
            {
                return;
            }

            RemoveFixed(act);
            if (doDebug)
            {
                Debug.Log("AddFixed: " + act.Method.Name + " Frame:" + Time.frameCount);
                Debug.Log("Delay: " + delay + " Frame:" + Time.frameCount);
            }

            Instance._actionListFixed.Add(new ActionMethod(act, delay, doDebug));
        }

        public static void AddNormal(Action act, float delay = 0f, bool doDebug = false)
        {
            if (!Instance._isInit)
            {
                return;
            }

            RemoveNormal(act);
            if (doDebug)
            {
                Debug.Log("AddNormal: " + act.Method.Name + " Frame:" + Time.frameCount);
                Debug.Log("Delay: " + delay);
            }

            Instance._actionListNormal.Add(new ActionMethod(act, delay, doDebug));
        }

        public static void AddLateUpdate(Action act, float delay = 0f, bool doDebug = false)
        {
            if (!Instance._isInit)
            {
                return;
            }

            FrameCreator.RemoveLateUpdate(act);
            if (doDebug)
            {
                Debug.Log("AddLateUpdate: " + act.Method.Name + " Frame:" + Time.frameCount);
                Debug.Log("Delay: " + delay);
            }

            Instance._actionListLateUpdate.Add(new ActionMethod(act, delay, doDebug));
        }

        /// <summary>
        /// Delegate equality matches the same method on the same target, so a separately written
        /// lambda with the same body is a different delegate and is not removed.
        /// </summary>
        public static void RemoveFixed(Action act)
        {
            FrameCreator.Instance._actionListFixed.RemoveAll((e) => e.Act == act);
        }

        public static void RemoveNormal(Action act)
        {
            FrameCreator.Instance._actionListNormal.RemoveAll((e) => e.Act == act);
        }

        public static void RemoveLateUpdate(Action act)
        {
            FrameCreator.Instance._actionListLateUpdate.RemoveAll((e) => e.Act == act);
        }

        /// <summary>
        /// Drops every entry of that list, including ones added by other callers.
        /// </summary>
        public static void CleanFixed()
        {
            Instance._actionListFixed.Clear();
        }

        public static void CleanNormal()
        {
            Instance._actionListNormal.Clear();
        }

        public static void CleanLateUpdate()
        {
            Instance._actionListLateUpdate.Clear();
        }
    }

    /// <summary>
    /// Per-callback entry: Delay is the seconds between runs and CurrDelayCnt the time gathered
    /// since the last run or since it was added.
    /// </summary>
    internal class ActionMethod
    {
        public Action Act;

        public float Delay;

        public float CurrDelayCnt;

        public bool DoDebug;

        public ActionMethod(Action act, float delay, bool doDebug)
        {
            this.Act = act;
            this.Delay = delay;
            this.CurrDelayCnt = 0;
            this.DoDebug = doDebug;
        }
    }

    /// <summary>
    /// Attached by Init; it only forwards Unity's three per-frame messages to the static lists.
    /// </summary>
    public class FrameCreatorScript : MonoBehaviour
    {
        private void Update()
        {
            FrameCreator.InvokeNormal();
        }

        private void FixedUpdate()
        {
            FrameCreator.InvokeFixed();
        }   

        private void LateUpdate()
        {
            FrameCreator.InvokeLateUpdate();
        } 
    }
}
