/*
 * Builds a flat fan-shaped zone mesh around its object from the settings of a
 * UObjectRayConstructor and lists the NPCs inside that zone. Init stores the settings and prepares
 * the meshes, and it must run before the other methods. RebuildZone then casts one ray per fan
 * vertex, shortens each vertex to the first obstacle hit and writes the result to the MeshFilter's
 * mesh and to a second mesh. GetNpcInZone sphere-casts along those vertices to collect NPCs.
 */
using System.Collections.Generic;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.Objects;
using Assets.Scripts.Controllers.Polygon;
using Assets.Scripts.Npc;
using BehaviorDesigner.Runtime;
using UnityEngine;

namespace Assets.Scripts.Controllers.Polygon
{
    [RequireComponent(typeof(MeshRenderer))]
    [RequireComponent(typeof(MeshFilter))]
    public class PolygonRuntime : MonoBehaviour
    {
        private UObjectRayConstructor _speakerComp;
        private Mesh _meshColliderMesh;
        private MeshFilter _filter;
        private MeshRenderer _meshRenderer;
        private bool DrawDebug = true;

        private List<NpcBase> _npcInZone = new List<NpcBase>();
        public void Init(UObjectRayConstructor speakerParams)
        {
            _speakerComp = speakerParams;
            _filter = gameObject.GetComponent<MeshFilter>();
            _meshRenderer = gameObject.GetComponent<MeshRenderer>();
            // Reading _filter.mesh gives this object its own mesh instance, so rebuilding does not
            // change a shared asset; MarkDynamic marks it for frequent rewrites.
            _filter.mesh.MarkDynamic();
            _meshColliderMesh = new Mesh();
            _meshColliderMesh.MarkDynamic();
            SetParams(speakerParams);
        }

        public Bounds GetPolyBounds()
        {
            return _meshRenderer.bounds;
        }

        void FixedUpdate()
        {
        }

        private void SetParams(UObjectRayConstructor speakerParams)
        {
            _speakerComp = speakerParams;
        }

        public bool MeshRendererEnabled()
        {
            return _meshRenderer.enabled;
        }

        public void SetMeshRendererEnabled(bool val)
        {
            _meshRenderer.enabled = val;
        }

        public void RebuildZone(UObjectRayConstructor objConstr)
        {
            _speakerComp = objConstr;
            // Clamps ShapeMod on the passed component itself, which keeps every ray length at
            // Radius - ShapeMod or more, never negative, in all four directions.
            if (_speakerComp.ShapeMod > _speakerComp.Radius)
            {
                _speakerComp.ShapeMod = _speakerComp.Radius;
            }

            // Fewer than two rays cannot form a fan, so the previous mesh is kept unchanged.
            if (_speakerComp.Density < 2)
            {
                return;
            }

            // Vertex 0 is the centre and gets MeshStartColor, while every ring vertex gets
            // MeshEndColor, so the colour blends outward.
            var verts = new List<Vector3>() {new Vector3(0f, 0f, 0f)};
            var tris = new List<int>();
            var colors = new List<Color>();
            colors.Add(_speakerComp.MeshStartColor);
            float distance = 0f;
            Vector3 direction = Vector3.zero;
            int tricounter = 1;

            // sweep is the total arc in radians: picoef 2 gives a full circle and 1 gives a half
            // circle.
            float sweep = Mathf.PI*_speakerComp.picoef;
            for (int i = 1; i <= _speakerComp.Density; i++)
            {
                if (_speakerComp.DirectionType == UObjectRayConstructor.DirectionE.Down)
                {
                    // The length swings by ShapeMod around Radius. With Radius 180, ShapeMod 50,
                    // Density 180 and picoef 2, ray 90 has cos(pi) = -1 and length 230, and ray
                    // 180 has cos(2pi) = 1 and length 130; Up and Right flip the sign of ShapeMod.
                    distance = _speakerComp.Radius -
                               Mathf.Cos((float) i/_speakerComp.Density*sweep)*
                               _speakerComp.ShapeMod;
                    // offset is added to the fraction before scaling by sweep, so it rotates the
                    // fan by that share of the arc without changing the lengths; Down and Up put
                    // sin on x, while Right and Left put cos on x.
                    direction = new Vector3(
                        Mathf.Sin((((float) i/_speakerComp.Density)+_speakerComp.offset)*sweep)*distance,
                        Mathf.Cos((((float) i/_speakerComp.Density)+_speakerComp.offset)*sweep)*distance);
                    }
                else if (_speakerComp.DirectionType == UObjectRayConstructor.DirectionE.Up)
                {
                    distance = _speakerComp.Radius -
                               Mathf.Cos((float) i/_speakerComp.Density*sweep)*
                               -_speakerComp.ShapeMod;
                    direction = new Vector3(
                        Mathf.Sin((((float) i/_speakerComp.Density)+_speakerComp.offset)*sweep)*distance,
                        Mathf.Cos((((float)i / _speakerComp.Density) + _speakerComp.offset) * sweep) * distance);
                }
                else if (_speakerComp.DirectionType == UObjectRayConstructor.DirectionE.Right)
                {
                    distance = _speakerComp.Radius -
                               Mathf.Cos((float)i / _speakerComp.Density * sweep) * -_speakerComp.ShapeMod;
                    direction = new Vector3(Mathf.Cos((((float)i / _speakerComp.Density) + _speakerComp.offset) * sweep) * distance,
                        Mathf.Sin((((float) i/_speakerComp.Density) + _speakerComp.offset)*sweep)*distance);
                }
                else if (_speakerComp.DirectionType == UObjectRayConstructor.DirectionE.Left)
                {
                    distance = _speakerComp.Radius -
                               Mathf.Cos((float) i/_speakerComp.Density*sweep)*
                               _speakerComp.ShapeMod;
                    direction = new Vector3(Mathf.Cos((((float) i/_speakerComp.Density) + _speakerComp.offset)*sweep)*distance,
                        Mathf.Sin((((float) i/_speakerComp.Density) + _speakerComp.offset)*sweep)*distance);
                }
                
                Ray ray = new Ray(gameObject.transform.position, direction);
                RaycastHit hit;
                // The distance limit equals the length of direction, so only an obstacle on the
                // masked layers closer than the planned end pulls the vertex in to the hit point.
                if (Physics.Raycast(ray, out hit,
                    Vector3.Distance(transform.position,
                        new Vector3(transform.position.x + direction.x, transform.position.y + direction.y, transform.position.z)),
                    6144))
                {
                    if (DrawDebug)
                    {
                        Debug.DrawRay(transform.position, hit.point - transform.position, Color.green);
                    }
                    direction = hit.point - transform.position;
                }

                verts.Add(direction);
                // tricounter is 2 from the second ray on, so every ray after the first adds the
                // triangle (0, i-1, i).
                if (tricounter == 2)
                {
                    tricounter = 1;
                    tris.Add(0);
                    tris.Add(i - 1);
                    tris.Add(i);
                }
                colors.Add(_speakerComp.MeshEndColor);
                tricounter++;
            }
            // Closes the fan from the last ring vertex back to vertex 1, so Density rays give
            // Density triangles in all.
            tris.Add(0);
            tris.Add(verts.Count - 1);
            tris.Add(1);

            // Clearing first stops the old triangle indices from pointing past a new, possibly
            // shorter vertex array during assignment.
            _filter.mesh.Clear();
            _filter.mesh.vertices = verts.ToArray();
            _filter.mesh.triangles = tris.ToArray();
            _filter.mesh.colors = colors.ToArray();
            // Keeps the renderer bounds returned by GetPolyBounds in step with the new shape.
            _filter.mesh.RecalculateBounds();

            _meshColliderMesh.Clear();
            _meshColliderMesh.vertices = verts.ToArray();
            _meshColliderMesh.triangles = tris.ToArray();
        }

        public List<NpcBase> GetNpcInZone()
        {
            // The same list instance is cleared and returned on every call, so a list held from an
            // earlier call changes as well.
            _npcInZone.Clear();

            foreach (var vertex in _filter.mesh.vertices)
            {
                Ray ray = new Ray(transform.position, vertex);
                RaycastHit[] hits = Physics.SphereCastAll(ray, 3,
                    Vector3.Distance(transform.position,
                        new Vector3(transform.position.x + vertex.x, transform.position.y + vertex.y, transform.position.z)),
                    512);
                if (hits == null || hits.Length <= 0)
                {
                    continue;
                }

                for (int i = 0; i < hits.Length; i++)
                {
                    var npc = NpcController.GetNpcFromObject(hits[i].transform.gameObject);
                    if(npc == null)
                        continue;

                    if (!_npcInZone.Contains(npc))
                    {
                        _npcInZone.Add(npc);
                    }
                }
            }

            return _npcInZone;
        }

    }
}
