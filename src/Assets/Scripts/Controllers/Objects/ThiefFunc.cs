/*
 * Keeps static state for one level's cash scene. CashScattered swaps the two Cash sprites under
 * the Repository object and starts their particle emitters, and ThiefGoOut stops those emitters.
 * Each of the two methods runs once and then clears the other's flag, so the pair can alternate;
 * Reset clears both flags and drops the emitters.
 */
using UnityEngine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.ParticlesSystem;
using Assets.Scripts.Core.SpriteManager;

namespace Assets.Scripts.Controllers.Objects
{
	public static class ThiefFunc
	{
		private static bool _cashScattered = false;
		private static bool _thiefGoneOut = false;
		private static GameObject _cashA;
		private static GameObject _cashB;
		private static ZennerelEmitter _emitterA;
		private static ZennerelEmitter _emitterB;
		public static void CashScattered()
		{
			if (_cashScattered)
			{
				return;
			}
			_cashScattered = true;
			_thiefGoneOut = false;
			// The Repository path and the Cash_a and Cash_b names are looked up on every scatter,
			// so the objects of the level loaded at that moment are used.
			var go = GameObject.Find("Level/Objects/DynamicZ/Repository");
			_cashA = go.GetChildByName("Cash_a");
			_cashB = go.GetChildByName("Cash_b");
			
       		var cashA = new tk2dSprite();
			var cashB = new tk2dSprite();
			
			cashA = _cashA.GetComponent<tk2dSprite>();
			var cashEmA = _cashA.GetChildByName("CashEm");
			if (cashEmA != null)
			{
				_emitterA = cashEmA.GetComponent<ZennerelEmitter>();
			}

			cashB = _cashB.GetComponent<tk2dSprite>();
			var cashEmB = _cashB.GetChildByName("CashEm");
			if (cashEmB != null)
			{
				_emitterB = cashEmB.GetComponent<ZennerelEmitter>();
			}


			
			SpriteManager.SetSprite(cashA, "scGameItems", "cash_1a");
			SpriteManager.SetSprite(cashB, "scGameItems", "cash_1b");
			
			// Emitters are cached in static fields and only overwritten when a CashEm child
			// exists, so a missing child keeps the level's previous emitter.
			if (_emitterA != null)
			{
				_emitterA.PlayEmitter();	
			}
			
			if (_emitterB != null)
			{
				_emitterB.PlayEmitter();	
			}

		}

		/// <summary>
		/// Forgets the level's scatter and its emitters, as its level is left.
		/// </summary>
		public static void Reset()
		{
			_cashScattered = false;
			_thiefGoneOut = false;
			_emitterA = null;
			_emitterB = null;
		}

		public static void ThiefGoOut()
		{
			if (_thiefGoneOut)
			{
				return;
			}
			_thiefGoneOut = true;
			// Re-arms CashScattered, so the next scatter swaps the sprites and plays the emitters
			// again.
			_cashScattered = false;
			if (_emitterA != null)
			{
				_emitterA.StopEmitter();
			}
			if (_emitterB != null)
			{
				_emitterB.StopEmitter();
			}
		}
	}
}
