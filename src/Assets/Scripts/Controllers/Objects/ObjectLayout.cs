/*
 * Places an object in depth relative to a base sprite it stands against. The base is found by
 * container and object name under the Level object. Its z, plus a small fixed shift and the
 * per-object ZShift, becomes the object's z. GetZFixed computes and caches that value, and the
 * FixZIndex methods write it to this object or to another one.
 */
using System;
using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

namespace Assets.Scripts.Controllers.Objects 
{
    public class ObjectLayout : MonoBehaviour
    {
		public float ZShift;//зазор
		public string BaseContainerName;//путь к текстуре основы (кровать, стол ...)
		public string BaseObjName;//путь к текстуре основы (кровать, стол ...)
		
		public GameObject OnWall;
		
		private const float WALL_SHIFT = -0.0001f;
		
		private bool _findBaseComplete;
		
		
		internal void Init(ObjectLayout layout)
		{
			ZShift = layout.ZShift;
			BaseContainerName = layout.BaseContainerName;
			BaseObjName = layout.BaseObjName;
			OnWall = layout.OnWall;
		}
		
		/// <summary>
		/// Both branches read the z of OnWall's own transform; the sprite components only decide
		/// whether that z is returned or 0 is returned with a log line.
		/// </summary>
		internal float GetZWall()
		{
			if(OnWall == null) return 0;
			
			var sprite = OnWall.GetComponent<tk2dSprite>();
			
			if (sprite == null)
			{
				var slicedSprite = OnWall.GetComponent<tk2dSlicedSprite>();
				if (slicedSprite != null)
				{
				  	return slicedSprite.transform.position.z;
				}
				else
				{
					Debug.Log("Layout Object is null: " + gameObject.name);
				  	return 0;
				}
			}
			return sprite.transform.position.z;
		}

		private void FindWallObj()
		{
			// Set before the lookup, so a failed search still counts as done; GetZFixed
			// nevertheless calls this again while OnWall stays null.
			_findBaseComplete = true;
			
			if (BaseContainerName == string.Empty || BaseObjName == string.Empty)
			{
				return;
			}
			
			GameObject parentObject;
			
			// A name containing a slash is treated as a path below Level; a plain name is looked
			// up among Level's children.
			if (BaseContainerName.Contains("/"))
			{
			  parentObject = GameObject.Find("Level/" + BaseContainerName);
			}else 
			  parentObject = GameObject.Find("Level").GetChildByName(BaseContainerName);
			
			if (parentObject != null)
			{
				var go = parentObject.GetChildByName(BaseObjName);
				if (go != null)
				{
					OnWall = go;
				}
				else
				{
					Debug.Log("ObjectLayout: Can`t find obj " + BaseContainerName + "/" + BaseObjName + " in " + gameObject.name);
				}
			}
			else 
			{
				Debug.Log("ObjectLayout: Can`t find obj " + BaseContainerName + " in " + gameObject.name);
			}
		}
		
		private float fixedZIndex = 0;
		
		public float GetZFixed()
		{
			// A cached value within 0.001 of zero counts as not yet computed, so a z that really
			// lies near zero is recomputed on every call. Example: a base sprite at z 5 with
			// ZShift 0.01 gives 5 - 0.0001 + 0.01 = 5.0099.
			if (Math.Abs(fixedZIndex) < 0.001f)
			{
				var z = gameObject.transform.FixZIndex();
				float deltaZ = 0;

				var layout = gameObject.GetComponent<ObjectLayout>();
				if (layout != null)
				{
					if (!_findBaseComplete || OnWall == null)
					  FindWallObj();

					z = layout.GetZWall() == 0 ? z : layout.GetZWall();//проверка на дефолтный Z при добавлении
					deltaZ = WALL_SHIFT;
					deltaZ += layout.ZShift;
				}
				
				fixedZIndex = z + deltaZ;
			}
			
			return fixedZIndex;
		}
		
		public void FixZIndex()
		{
			gameObject.SetZ(GetZFixed(), false);
		}
		
		public void FixZIndex(GameObject obj)
		{
			obj.SetZ(GetZFixed(), false);
		}

		public override string ToString()
		{
			// Calls GetZFixed, so printing the object can trigger the base lookup and fill the
			// cache.
			return string.Format("Obj {0} z {1} baseZ {2}", gameObject, GetZFixed(), GetZWall());
		}
	}
}
