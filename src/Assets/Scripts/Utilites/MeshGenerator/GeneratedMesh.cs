using UnityEngine;

namespace Assets.Scripts.Utilites.MeshGenerator
{
    /// <summary>
    /// A mesh built in code, tinted with one vertex colour.
    /// </summary>
    public class GeneratedMesh : MonoBehaviour
    {
        public Color ColorVerts = Color.white;
    }
}
