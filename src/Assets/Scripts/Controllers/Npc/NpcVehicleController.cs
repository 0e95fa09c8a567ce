using System;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// The vehicles driving through the level.
    /// </summary>
    public class NpcVehicleController
    {
        public static readonly NpcVehicleController Instance = new NpcVehicleController();

        public void DestroyAllUObject()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
