using UnityEngine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.ParticlesSystem;
using Assets.Scripts.Core.SpriteManager;

namespace Assets.Scripts.Controllers.Objects
{
	/// <summary>
	/// Static state shared across the level: the two flags make scattering and stopping alternate,
	/// so repeat calls of either are ignored until the other runs.
	/// </summary>
	public static class ThiefFunc
	{
		private static bool _isActed = false;
		private static bool _isActed2 = false;
		private static GameObject _cashA;
		private static GameObject _cashB;
		private static ZennerelEmitter _emmA;
		private static ZennerelEmitter _emmB;
		public static void CashScattered()
		{
			if (_isActed)
			{
				return;
			}
			_isActed = true;
			// Clearing the second flag lets ThiefGoOut stop the emitters again after a new
			// scatter.
			_isActed2 = false;
			var go = GameObject.Find("Level/Objects/DynamicZ/Repository");
			_cashA = go.GetChildByName("Cash_a");
			_cashB = go.GetChildByName("Cash_b");
			
       		var cashA = new tk2dSprite();
			var cashB = new tk2dSprite();
			
			cashA = _cashA.GetComponent<tk2dSprite>();
			var emmA = _cashA.GetChildByName("CashEm");
			if (emmA != null)
			{
				_emmA = emmA.GetComponent<ZennerelEmitter>();
			}

			cashB = _cashB.GetComponent<tk2dSprite>();
			var emmB = _cashB.GetChildByName("CashEm");
			if (emmB != null)
			{
				_emmB = emmB.GetComponent<ZennerelEmitter>();
			}


			
			SpriteManager.SetSprite(cashA, "scGameItems", "cash_1a");
			SpriteManager.SetSprite(cashB, "scGameItems", "cash_1b");
			
			// Emitters are cached in static fields and only overwritten when a CashEm child
			// exists, so a missing child keeps the level's previous emitter.
			if (_emmA != null)
			{
				_emmA.PlayEmitter();	
			}
			
			if (_emmB != null)
			{
				_emmB.PlayEmitter();	
			}

		}

		/// <summary>
		/// Forgets the level's scatter and its emitters, as its level is left.
		/// </summary>
		public static void Reset()
		{
			_isActed = false;
			_isActed2 = false;
			_emmA = null;
			_emmB = null;
		}

		public static void ThiefGoOut()
		{
			if (_isActed2)
			{
				return;
			}
			_isActed2 = true;
			_isActed = false;
			if (_emmA != null)
			{
				_emmA.StopEmitter();
			}
			if (_emmB != null)
			{
				_emmB.StopEmitter();
			}
		}
	}
}
