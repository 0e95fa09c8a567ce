// Engine stand-in: plain replacements for Unity's MonoBehaviour, coroutines and yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    internal enum CoroutinePhase
    {
        FixedUpdate,
        Update,
        EndOfFrame
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal readonly string methodName;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal object waitingOn;
        int yieldFrame;
        double resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.routine = routine;
            this.methodName = methodName;
            stack.Push(routine);
        }

        internal bool IsReady(CoroutinePhase phase)
        {
            if (waitingOn is WaitForEndOfFrame) return phase == CoroutinePhase.EndOfFrame;
            if (waitingOn is WaitForFixedUpdate) return phase == CoroutinePhase.FixedUpdate;
            if (phase != CoroutinePhase.Update || Time.frameCount <= yieldFrame) return false;
            Coroutine other = waitingOn as Coroutine;
            if (other != null) return other.done;
            return Time.timeD >= resumeAt;
        }

        // Runs the routine (and the IEnumerators it yields, nested) up to its next wait.
        internal void Advance()
        {
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish();
                    return;
                }
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) Finish();
                    continue;
                }
                object yielded = top.Current;
                IEnumerator nested = yielded as IEnumerator;
                if (nested != null)
                {
                    stack.Push(nested);
                    continue;
                }
                waitingOn = yielded;
                yieldFrame = Time.frameCount;
                WaitForSeconds wait = yielded as WaitForSeconds;
                resumeAt = wait != null ? Time.timeD + wait.seconds : 0.0;
                return;
            }
        }

        void Finish()
        {
            done = true;
            World.WakeWaiters(this);
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awakened;
        internal bool started;
        internal bool enableFired;

        public Coroutine StartCoroutine(IEnumerator routine) { return World.StartCoroutine(this, routine, null); }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Messages.Find(GetType(), methodName, value == null ? 0 : 1) ?? Messages.Find(GetType(), methodName, value == null ? 1 : 0);
            IEnumerator routine = null;
            if (m != null && typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
                routine = (IEnumerator)Messages.Call(this, m, m.GetParameters().Length == 0 ? null : new[] { value });
            if (routine == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return World.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(IEnumerator routine) { World.StopCoroutines(this, c => ReferenceEquals(c.routine, routine)); }
        public void StopCoroutine(Coroutine routine) { World.StopCoroutines(this, c => ReferenceEquals(c, routine)); }
        public void StopCoroutine(string methodName) { World.StopCoroutines(this, c => c.methodName == methodName); }
        public void StopAllCoroutines() { World.StopCoroutines(this, c => true); }

        public void Invoke(string methodName, float time) { World.AddInvoke(this, methodName, time, 0f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            if (repeatRate <= 0.00001f) throw new ArgumentException("Invoke repeat rate has to be larger than 0.00001F");
            World.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke() { World.CancelInvokes(this, null); }
        public void CancelInvoke(string methodName) { World.CancelInvokes(this, methodName); }
        public bool IsInvoking() { return World.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return World.IsInvoking(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
    }
}
