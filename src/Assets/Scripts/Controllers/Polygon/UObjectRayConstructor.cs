using Assets.Scripts.Npc;
using BehaviorDesigner.Runtime;
using UnityEngine;

namespace Assets.Scripts.Controllers.Polygon
{
    /// <summary>
    /// Settings read by PolygonRuntime.RebuildZone to shape a ray zone.
    /// </summary>
    public class UObjectRayConstructor : MonoBehaviour
    {
        public enum DirectionE
        {
            Up,
            Right,
            Down,
            Left
        }

        /// <summary>
        /// Rotates the fan, as a fraction of picoef times pi radians.
        /// </summary>
        public float offset = 0;
        public ExternalBehaviorTree CastedBehavior;
        public Color MeshStartColor = Color.blue;
        public Color MeshEndColor = Color.blue;
        public int Radius = 180;//Дистанция, до которой можно доходить
        /// <summary>
        /// Values below 2 leave the zone unbuilt.
        /// </summary>
        public int Density = 180;//Плотность лучей, чем выше - тем детальнее и дороже.
        public int ShapeMod = 50;//Модификатор фигуры. 0 - Идеальная круглая, чем выше - тем больше визуально эта фигура напоминает подкову.
        public float picoef = 2;//Половина-Двойка-Полтора
        public Transform centerPosition;
        public DirectionE DirectionType = DirectionE.Down;
    }
}
