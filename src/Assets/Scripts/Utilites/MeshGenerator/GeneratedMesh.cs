/*
 * Rescales and recolours the mesh on this object's MeshFilter each time ColorVerts or Scale is
 * set. The first update stores the mesh's vertices in _builtVertices as a baseline. Every update
 * rebuilds the vertex array from that baseline rather than from the current vertices, then paints
 * every vertex the one stored colour.
 */
using UnityEngine;

namespace Assets.Scripts.Utilites.MeshGenerator
{
    /// <summary>
    /// A mesh built in code on the object's MeshFilter, tinted with one vertex colour and sized by
    /// Scale against the vertices it was built with.
    /// </summary>
    public class GeneratedMesh : MonoBehaviour
    {
        private Color _colorVerts = Color.white;
        private Vector3 _scale = Vector3.one;
        private Vector3[] _builtVertices;

        public Color ColorVerts
        {
            get { return this._colorVerts; }
            set
            {
                this._colorVerts = value;
                this.UpdateMesh();
            }
        }

        public Vector3 Scale
        {
            get { return this._scale; }
            set
            {
                this._scale = value;
                this.UpdateMesh();
            }
        }

        private void UpdateMesh()
        {
            var filter = this.GetComponent<MeshFilter>();
            if (filter == null)
            {
                // Without a MeshFilter the setter has still stored its value, so it is applied by
                // the next setter call that finds one.
                return;
            }

            var mesh = filter.mesh;
            if (this._builtVertices == null)
            {
                // Captured on the first update only, so Scale (2,2,2) followed by Scale (3,3,3)
                // gives three times the baseline, not six.
                this._builtVertices = mesh.vertices;
            }

            var vertices = new Vector3[this._builtVertices.Length];
            var colors = new Color[this._builtVertices.Length];
            for (var i = 0; i < vertices.Length; i++)
            {
                // Vector3.Scale multiplies per axis: baseline (1,2,0) with Scale (2,0.5,1) becomes
                // (2,1,0).
                vertices[i] = Vector3.Scale(this._builtVertices[i], this._scale);
                colors[i] = this._colorVerts;
            }
            mesh.vertices = vertices;
            mesh.colors = colors;
        }
    }
}
