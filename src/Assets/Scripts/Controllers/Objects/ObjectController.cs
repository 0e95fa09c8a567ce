/*
 * On start, finds the DynamicZ and StaticZ children of the object this component sits on, gathers
 * the sprites under DynamicZ and writes a corrected z to each one. A sprite with an ObjectLayout
 * takes that layout's wall-based z; any other sprite keeps the z returned by its transform's
 * FixZIndex extension.
 */
using System.Linq;
using System.Collections.Generic;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

namespace Assets.Scripts.Controllers.Objects
{
    public class ObjectController : MonoBehaviour 
    {		
		private GameObject clip;
		private GameObject dynamicZ;
		private GameObject staticZ;
		
		private List<GameObject> DynamicObjs = new List<GameObject>();
		
		private static readonly UObjectsController _instance = new UObjectsController();
		
		public static UObjectsController Instance
		{
			get
			{
				return _instance;
			}
		}

		// Use this for initialization
		void Start () 
		{
			clip = gameObject;
			dynamicZ = clip.GetChildByName("DynamicZ");
			staticZ = clip.GetChildByName("StaticZ");
			
			DynamicObjs = GetAllObjects(dynamicZ);
			FixZindex(DynamicObjs);
			
		}
		
		/// <summary>
		/// Keeps a child that has a tk2dSprite itself; for a child without one, looks one level
		/// further and keeps only those of its children that have one, so a plain grouping object
		/// is never returned.
		/// </summary>
		private List<GameObject> GetAllObjects(GameObject container)
		{
			List<GameObject> objects = new List<GameObject>();
			List<GameObject> childs = container.GetAllChilds();
			foreach (var child in childs)
			{
				if (child.GetComponent<tk2dSprite>() != null)
				{
					objects.Add(child);
				}
				else
				{
					List<GameObject> grandchildren = child.GetAllChilds();
					objects.AddRange(grandchildren.Where(it => it.GetComponent<tk2dSprite>() != null));
				}
			}
			
			return objects;
		}
		
		private void FixZindex(List<GameObject> objects)
		{
			foreach (var obj in objects)
			{
				float z = obj.transform.FixZIndex();
				var layout = obj.GetComponent<ObjectLayout>();
				if (layout != null)
				{
					z = layout.GetZFixed();
				}
				obj.SetZ(z, false);
			}
		}
    }
}
