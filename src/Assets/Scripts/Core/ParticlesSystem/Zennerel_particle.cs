using Assets.Scripts.Core.DisplayManager;
using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

namespace Assets.Scripts.Core.ParticlesSystem
{
    /// <summary>
    /// One particle of a ZennerelEmitter, with its copy of the particle settings. Each fixed tick,
    /// scaled by EmitterGlobalData.TimeLapse and held while FreezeEmmiter is set, it moves along
    /// its direction, falls under gravity onto its floor, turns, grows and takes the colour of its
    /// point of life between the colour keys. At the end of its life, or once past the display's
    /// border when DestroyOnBorder is set, it removes itself and tells its emitter.
    /// </summary>
    public class Zennerel_particle : MonoBehaviour
    {
        public ParticleData PartData = new ParticleData();

        private float _age;
        private float _fallSpeed;
        private bool _onFloor;
        private bool _dead;
        private Vector3 _startSize;

        private void Start()
        {
            this._startSize = this.PartData._sprite != null ? this.PartData._sprite.scale
                : this.PartData.Mesh != null ? this.PartData.Mesh.Scale : Vector3.one;
            GOManager.SetZ(this.gameObject, this.PartData.ZOrder);
        }

        private void FixedUpdate()
        {
            if (EmitterGlobalData.FreezeEmmiter || this._dead)
            {
                return;
            }

            this._age += EmitterGlobalData.TimeLapse;
            if (this._age >= this.PartData.ParticleLifeFloat)
            {
                this.Die();
                return;
            }

            var life = this._age / this.PartData.ParticleLifeFloat;
            this.Move(life);
            this.Resize(life);
            this.Paint(life);

            if (this.PartData.DestroyOnBorder)
            {
                var position = this.transform.position;
                if (position.x < 0 || position.x > DisplayController.Width || position.y < 0 ||
                    position.y > DisplayController.Height)
                {
                    this.Die();
                }
            }
        }

        /// <summary>
        /// Moves by the speed along the direction and by the fall speed gravity has built up; a
        /// particle that falls to its floor lies there, still, for the rest of its life.
        /// </summary>
        private void Move(float life)
        {
            if (this._onFloor)
            {
                return;
            }

            var lapse = EmitterGlobalData.TimeLapse;
            var speed = this.PartData.SpeedYFloat + this.PartData.ParticleSpeed.Evaluate(life);
            this._fallSpeed += this.PartData.GravityCurve.Evaluate(life) * lapse;
            var step = this.PartData.SpeedVector * speed - new Vector3(0, this._fallSpeed, 0);
            var position = this.transform.position + step * lapse;
            if (this._fallSpeed > 0 && step.y < 0 && position.y <= this.PartData.ParticleFloorVal)
            {
                position.y = this.PartData.ParticleFloorVal;
                this._onFloor = true;
            }
            this.transform.position = position;

            if (this.PartData.autoRotate)
            {
                var angle = Mathf.Atan2(step.y, step.x) * Mathf.Rad2Deg + this.PartData.AutoRotateAngleMod;
                this.transform.eulerAngles = new Vector3(0, 0, angle);
            }
            else if (this.PartData.RotationSpeed != 0)
            {
                this.transform.Rotate(0, 0, this.PartData.RotationSpeed * lapse);
            }
        }

        private void Resize(float life)
        {
            var growth = this.PartData.ScaleSpeed * this._age;
            var size = new Vector3(this._startSize.x + growth + this.PartData.ScaleCurveX.Evaluate(life),
                this._startSize.y + growth + this.PartData.ScaleCurveY.Evaluate(life), this._startSize.z);
            if (this.PartData._sprite != null)
            {
                this.PartData._sprite.scale = size;
            }
            else if (this.PartData.Mesh != null)
            {
                this.PartData.Mesh.Scale = size;
            }
        }

        /// <summary>
        /// The colour between the two keys around this point of life.
        /// </summary>
        private void Paint(float life)
        {
            var keys = this.PartData.ColorKeys;
            if (keys.Length == 0)
            {
                return;
            }

            var place = life * (keys.Length - 1);
            var first = Mathf.Min((int)place, keys.Length - 1);
            var second = Mathf.Min(first + 1, keys.Length - 1);
            var color = Color.Lerp(keys[first], keys[second], place - first);
            if (this.PartData._sprite != null)
            {
                this.PartData._sprite.color = color;
            }
            else if (this.PartData.Mesh != null)
            {
                this.PartData.Mesh.ColorVerts = color;
            }
        }

        private void Die()
        {
            this._dead = true;
            Destroy(this.gameObject);
            if (this.PartData.ParentEmitter != null)
            {
                this.PartData.ParentEmitter.DecreaseParticleCount();
            }
        }
    }
}
