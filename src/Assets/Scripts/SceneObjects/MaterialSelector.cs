using UnityEngine;

namespace Assets.Scripts.SceneObjects
{
    /// <summary>
    /// Picks the tk2d shader of an object's material.
    /// </summary>
    public class MaterialSelector : MonoBehaviour
    {
        /// <summary>
        /// The tk2d shaders, by their names under "tk2d/".
        /// </summary>
        public enum ShaderTypeE
        {
            BlendVertexColor,
            AdditiveVertexColor,
            DiscardedVertexColor,
            SolidVertexColor
        }
    }
}
