using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Core.ParticlesSystem
{
    /// <summary>
    /// The emission settings of a ZennerelEmitter, kept in its prefab, and its running counters.
    /// </summary>
    [Serializable]
    public class EmmiterData
    {
        /// <summary>
        /// Normal takes EmissionRate as set; Random draws it from EmissionRnd at every start and
        /// loop.
        /// </summary>
        public enum EmissionEnum
        {
            Normal,
            Random
        }

        /// <summary>
        /// Normal takes Duration as set; Random draws it from DurationRnd.
        /// </summary>
        public enum DurationEnum
        {
            Normal,
            Random
        }

        /// <summary>
        /// Normal takes StartDelay as set; Random draws it from StartDelayRnd.
        /// </summary>
        public enum DelayEnum
        {
            Normal,
            Random
        }

        /// <summary>
        /// Normal keeps the emitter's own rotation; Random turns it to an angle drawn from
        /// EmmiterStartRotation at every loop (or every tick with RandomAngleEachFrame).
        /// </summary>
        public enum EmmStartRotationE
        {
            Normal,
            Random
        }

        public bool state;
        public bool ShowGizmos;
        public bool simulate_editor;
        public bool PlayOnAwake;
        public bool Looping;
        public bool DestroyOnStop;
        public bool DestroyOnBorder;
        public bool RootContainer;
        public bool LockRootSize;
        public bool GlobalContainer;
        public bool UseTweenParticle;
        public bool RandomAngleEachFrame;

        public EmissionEnum EmissionType;

        /// <summary>
        /// A burst of Denisty particles comes every EmissionRate / 0.1 ticks (0.1: every tick).
        /// </summary>
        public float EmissionRate;
        public Vector2 EmissionRnd;
        public bool PrewarmEmission;
        public int PrewarmFrames;
        public int Denisty;

        public DurationEnum DurationType;

        /// <summary>
        /// The ticks the emitter plays before it stops, or starts again when Looping.
        /// </summary>
        public int Duration;
        public Vector2 DurationRnd;
        public float DurartionCount;

        public DelayEnum DelayType;
        public int StartDelay;
        public Vector2 StartDelayRnd;
        public bool DelayToZero;
        public int DelayOffset;
        public int DelayCount;

        public float CustomTimer;

        public EmmStartRotationE EmmStartRotationType;
        public Vector2 EmmiterStartRotation;

        public GameObject Vector;
        public GameObject VectorMin;
        public GameObject VectorMax;
        public GameObject VectorMirror;

        public List<ZennerelEmitter> childEmmitersList = new List<ZennerelEmitter>();
    }
}
