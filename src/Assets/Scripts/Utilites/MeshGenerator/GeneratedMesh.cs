using System;
using UnityEngine;

namespace Assets.Scripts.Utilites.MeshGenerator
{
    /// <summary>
    /// A mesh built in code, tinted with one vertex colour.
    /// </summary>
    public class GeneratedMesh : MonoBehaviour
    {
        public Color ColorVerts = Color.white;

        public Vector3 Scale
        {
            set { throw new NotImplementedException("issue 6"); }
        }
    }
}
