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
        public enum EmissionEnum
        {
            Random
        }

        public enum DurationEnum
        {
            Random
        }

        public enum DelayEnum
        {
            Random
        }

        public enum EmmStartRotationE
        {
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
        public float EmissionRate;
        public Vector2 EmissionRnd;
        public bool PrewarmEmission;
        public int PrewarmFrames;
        public int Denisty;

        public DurationEnum DurationType;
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
