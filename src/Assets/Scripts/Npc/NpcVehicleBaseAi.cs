using UnityEngine;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// The AI component on a vehicle of the level (a boat, ...), of the vehicle type it drives as;
    /// NpcVehicleController finds the vehicles by it.
    /// </summary>
    public class NpcVehicleBaseAi : MonoBehaviour
    {
        public enum VehicleAiTypeE
        {
            BoatHorizontal
        }

        public VehicleAiTypeE VehicleAiType;
    }
}
