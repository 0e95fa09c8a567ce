using System;
using Assets.Scripts.Utilites.MeshGenerator;
using UnityEngine;

namespace Assets.Scripts.Core.ParticlesSystem
{
    /// <summary>
    /// The particle settings of a ZennerelEmitter, kept in its prefab; each particle carries a copy
    /// with its own sprite or mesh.
    /// </summary>
    [Serializable]
    public class ParticleData
    {
        public enum StartPartcRotationE
        {
            Normal
        }

        public enum ParticleLifeE
        {
            Random
        }

        public enum PartcFloorE
        {
            Normal
        }

        public enum StartScaleE
        {
            Random
        }

        public GameObject[] sprite;
        public int SpriteVariation;
        public int _countVariation;
        public Material renderMaterial;
        public bool IsMesh;
        public bool IsEmitter;
        public ZennerelEmitter ParentEmitter;
        public tk2dBaseSprite _sprite;
        public GeneratedMesh Mesh;

        public Color32[] ColorKeys = new Color32[0];

        public AnimationCurve Gravity;
        public AnimationCurve GravityCurve;
        public AnimationCurve ScaleCurveX;
        public AnimationCurve ScaleCurveY;
        public AnimationCurve ParticleSpeed;

        public ParticleLifeE ParticleLifeType;
        public Vector2 ParticleLife;
        public float ParticleLifeFloat;

        public Vector3 SpeedVector;
        public Vector2 MiMaxSpeedVector;
        public float SpeedFloat;
        public float SpeedYFloat;

        public StartPartcRotationE StartRotationType;
        public Vector3 ParticleStartRotation;
        public Vector3 RandomAngle;
        public float RotationSpeed;
        public float ParticleRotationSpeed;
        public bool LockParticleAngle;
        public bool autoRotate;
        public float AutoRotateAngleMod;

        public StartScaleE StartScaleType;
        public Vector2 ParticleSize;
        public Vector2 ParticleRandomSize;
        public float ScaleSpeed;
        public float ParticleScaleSpeed;

        public Vector2 ParticleRandomStart;
        public bool LocalOffsetPosition;

        public PartcFloorE FloorParticleType;
        public Vector2 ParticleFloor;
        public float ParticleFloorVal;

        public bool FlipEmitter;
        public bool LockFlipEmmiter;
        public bool LockFlipParticle;
        public bool Fliped;
        public float FlipAngle;

        public bool DestroyOnBorder;
        public bool SortByFirst;
        public float ZOrder;
        public int PrewarmFrames;
        public bool UseTweenAsUpdate;

        /// <summary>
        /// Takes over the settings of another particle configuration.
        /// </summary>
        public void CloneObject(ParticleData source)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
