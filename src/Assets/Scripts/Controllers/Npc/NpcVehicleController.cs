using System.Linq;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Npc;
using Assets.Scripts.SceneObjects;
using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// The vehicles of the level that carry an NpcVehicleBaseAi (boats, ...), and whether a car is
    /// on the level; the cars are objects of UObjectsController.
    /// </summary>
    public class NpcVehicleController
    {
        public static readonly NpcVehicleController Instance = new NpcVehicleController();

        /// <summary>
        /// Whether a CarHorisontal or CarVertical object is on the level.
        /// </summary>
        public bool IsAnyCarOnLevel()
        {
            return UObjectsController.GetList().Any(e => e.aiType == UObjectBase.ObjectAiTypeE.CarHorisontal ||
                                                         e.aiType == UObjectBase.ObjectAiTypeE.CarVertical);
        }

        /// <summary>
        /// Removes the vehicles of the type from the level.
        /// </summary>
        public void DestroyUObject(NpcVehicleBaseAi.VehicleAiTypeE type)
        {
            foreach (var vehicle in Object.FindObjectsOfType<NpcVehicleBaseAi>().Where(e => e.VehicleAiType == type))
                Object.Destroy(vehicle.gameObject);
        }

        /// <summary>
        /// Removes every vehicle with an NpcVehicleBaseAi from the level.
        /// </summary>
        public void DestroyAllUObject()
        {
            foreach (var vehicle in Object.FindObjectsOfType<NpcVehicleBaseAi>())
                Object.Destroy(vehicle.gameObject);
        }
    }
}
