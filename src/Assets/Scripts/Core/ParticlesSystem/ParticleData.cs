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
        /// <summary>
        /// Normal turns a new particle by ParticleStartRotation; Random adds up to RandomAngle.
        /// </summary>
        public enum StartPartcRotationE
        {
            Normal,
            Random
        }

        /// <summary>
        /// Normal gives every particle ParticleLife.x ticks; Random draws between x and y.
        /// </summary>
        public enum ParticleLifeE
        {
            Normal,
            Random
        }

        /// <summary>
        /// Normal puts the floor ParticleFloor.x below or above the emitter; Random draws the
        /// offset between x and y.
        /// </summary>
        public enum PartcFloorE
        {
            Normal,
            Random
        }

        /// <summary>
        /// Normal gives every particle ParticleSize; Random draws each axis between ParticleSize and
        /// ParticleRandomSize.
        /// </summary>
        public enum StartScaleE
        {
            Normal,
            Random
        }

        /// <summary>
        /// The particle prefabs, one for each sprite variation; each has a tk2d sprite, a
        /// GeneratedMesh or an emitter of its own.
        /// </summary>
        public GameObject[] sprite;
        public int SpriteVariation;
        public int _countVariation;
        public Material renderMaterial;
        public bool IsMesh;
        public bool IsEmitter;
        public ZennerelEmitter ParentEmitter;
        public tk2dBaseSprite _sprite;
        public GeneratedMesh Mesh;

        /// <summary>
        /// The colours a particle goes through over its life, spread evenly from birth to death; a
        /// sprite or mesh particle starts with the first key, so the default holds one (white:
        /// untinted).
        /// </summary>
        public Color32[] ColorKeys = { new Color32(255, 255, 255, 255) };

        /// <summary>
        /// The pull downwards added to a particle's fall speed each tick, over its life (0 to 1);
        /// the emitter hands it to its particles as GravityCurve.
        /// </summary>
        public AnimationCurve Gravity;
        public AnimationCurve GravityCurve;

        /// <summary>
        /// Added to a particle's start size over its life (0 to 1).
        /// </summary>
        public AnimationCurve ScaleCurveX;
        public AnimationCurve ScaleCurveY;

        /// <summary>
        /// Added to a particle's speed over its life (0 to 1).
        /// </summary>
        public AnimationCurve ParticleSpeed;

        public ParticleLifeE ParticleLifeType;
        public Vector2 ParticleLife;

        /// <summary>
        /// A particle's life in ticks.
        /// </summary>
        public float ParticleLifeFloat;

        /// <summary>
        /// A particle's direction: the emitter's right axis turned by an angle drawn from
        /// MiMaxSpeedVector (degrees).
        /// </summary>
        public Vector3 SpeedVector;
        public Vector2 MiMaxSpeedVector;

        /// <summary>
        /// The distance a particle moves each tick (SpeedYFloat on the particle).
        /// </summary>
        public float SpeedFloat;
        public float SpeedYFloat;

        public StartPartcRotationE StartRotationType;
        public Vector3 ParticleStartRotation;
        public Vector3 RandomAngle;
        /// <summary>
        /// The degrees a particle turns each tick (RotationSpeed on the particle).
        /// </summary>
        public float RotationSpeed;
        public float ParticleRotationSpeed;
        public bool LockParticleAngle;

        /// <summary>
        /// A particle keeps facing the way it moves, turned by AutoRotateAngleMod.
        /// </summary>
        public bool autoRotate;
        public float AutoRotateAngleMod;

        public StartScaleE StartScaleType;
        public Vector2 ParticleSize;
        public Vector2 ParticleRandomSize;
        /// <summary>
        /// The size a particle gains each tick (ScaleSpeed on the particle).
        /// </summary>
        public float ScaleSpeed;
        public float ParticleScaleSpeed;

        public Vector2 ParticleRandomStart;
        public bool LocalOffsetPosition;

        public PartcFloorE FloorParticleType;
        public Vector2 ParticleFloor;

        /// <summary>
        /// The height a particle falling under gravity lands on and stays.
        /// </summary>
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
        /// Takes over the settings of another particle configuration; the colour keys are copied,
        /// so repainting the emitter leaves its live particles as they are.
        /// </summary>
        public void CloneObject(ParticleData source)
        {
            this.sprite = source.sprite;
            this.SpriteVariation = source.SpriteVariation;
            this._countVariation = source._countVariation;
            this.renderMaterial = source.renderMaterial;
            this.IsMesh = source.IsMesh;
            this.IsEmitter = source.IsEmitter;
            this.ParentEmitter = source.ParentEmitter;
            this._sprite = source._sprite;
            this.Mesh = source.Mesh;
            this.ColorKeys = (Color32[])source.ColorKeys.Clone();
            this.Gravity = source.Gravity;
            this.GravityCurve = source.GravityCurve;
            this.ScaleCurveX = source.ScaleCurveX;
            this.ScaleCurveY = source.ScaleCurveY;
            this.ParticleSpeed = source.ParticleSpeed;
            this.ParticleLifeType = source.ParticleLifeType;
            this.ParticleLife = source.ParticleLife;
            this.ParticleLifeFloat = source.ParticleLifeFloat;
            this.SpeedVector = source.SpeedVector;
            this.MiMaxSpeedVector = source.MiMaxSpeedVector;
            this.SpeedFloat = source.SpeedFloat;
            this.SpeedYFloat = source.SpeedYFloat;
            this.StartRotationType = source.StartRotationType;
            this.ParticleStartRotation = source.ParticleStartRotation;
            this.RandomAngle = source.RandomAngle;
            this.RotationSpeed = source.RotationSpeed;
            this.ParticleRotationSpeed = source.ParticleRotationSpeed;
            this.LockParticleAngle = source.LockParticleAngle;
            this.autoRotate = source.autoRotate;
            this.AutoRotateAngleMod = source.AutoRotateAngleMod;
            this.StartScaleType = source.StartScaleType;
            this.ParticleSize = source.ParticleSize;
            this.ParticleRandomSize = source.ParticleRandomSize;
            this.ScaleSpeed = source.ScaleSpeed;
            this.ParticleScaleSpeed = source.ParticleScaleSpeed;
            this.ParticleRandomStart = source.ParticleRandomStart;
            this.LocalOffsetPosition = source.LocalOffsetPosition;
            this.FloorParticleType = source.FloorParticleType;
            this.ParticleFloor = source.ParticleFloor;
            this.ParticleFloorVal = source.ParticleFloorVal;
            this.FlipEmitter = source.FlipEmitter;
            this.LockFlipEmmiter = source.LockFlipEmmiter;
            this.LockFlipParticle = source.LockFlipParticle;
            this.Fliped = source.Fliped;
            this.FlipAngle = source.FlipAngle;
            this.DestroyOnBorder = source.DestroyOnBorder;
            this.SortByFirst = source.SortByFirst;
            this.ZOrder = source.ZOrder;
            this.PrewarmFrames = source.PrewarmFrames;
            this.UseTweenAsUpdate = source.UseTweenAsUpdate;
        }
    }
}
