using Assets.Scripts.Controllers.Game;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// Class for background interactions in controller for scene in unity editor
    /// </summary>
    public class WorkshopBackgroundMono : MonoBehaviour
    {
        /// <summary>
        /// Which level this background stands for in the editor scene; set in the scene,
        /// OpenAirWorkshop when not set.
        /// </summary>
        public LevelManager.Levels LevelTid = LevelManager.Levels.OpenAirWorkshop;
    }
}
