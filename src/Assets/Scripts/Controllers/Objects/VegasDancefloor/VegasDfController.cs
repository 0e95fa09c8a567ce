/*
 * Drives a dance floor animation. On start it finds the VegasDancefloor object, disables its
 * colliders and hooks the Normal child's animator. Each time a clip finishes, a timer waits
 * PausePerAnimation steps and then plays a randomly chosen clip. The timers advance once per
 * FixedUpdate.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Npc;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.Controllers.Objects.VegasDancefloor
{
    public class VegasDfController : MonoBehaviour 
    {
	    /// <summary>
	    /// Shared by all instances and counted in FixedUpdate steps, since that is where the timers
	    /// are processed.
	    /// </summary>
	    public static int PausePerAnimation = 50;

		GameObject _dancefloor;
		private tk2dSpriteAnimator _animator;
        private bool _completed;
      
		private List<TimerCustom> _timerList = new List<TimerCustom>();
		
		enum VegasDancefloor
        {
			Normal,
			Spiral,
			Sectors,
			Dots
        }

		// Use this for initialization
		void Start () 
		{

			var root = GameObject.Find("AssetRoot");
			
			var level = root.GetChildByName("Level");
			var container = level.GetChildByName("UObjectsContainer");
			
			// StaticZ is searched first; DynamicZ is used only when StaticZ has no VegasDancefloor
			// child.
			_dancefloor = container.GetChildByName("StaticZ").GetChildByName("VegasDancefloor") ?? container.GetChildByName("DynamicZ").GetChildByName("VegasDancefloor");
			if(_dancefloor == null) return; //либо их нет, либо ещё не добавили в DynamicA1F1
			
			var collider = _dancefloor.GetComponent<Collider>();
			if ( collider != null)
			{
				collider.enabled = false;
            }
			var child = _dancefloor.GetChildByName("Normal");
			_animator =
				child.GetComponent<tk2dSpriteAnimator>();
			
			collider = child.GetComponent<Collider>();
			if ( collider != null)
			{
				collider.enabled = false;
            }
			
			_animator.playAutomatically = true;
			_animator.AnimationCompleted = HitCompleteDelegate;
		}
		
		void HitCompleteDelegate(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
        {
			AddTimer(PausePerAnimation, RunNewAnimation);
        }

		void RunNewAnimation()
        {
			// Random.Range with integers excludes the upper bound, so values 0 to 3 pick each of
			// the four enum members; the clip names must match those member names, such as Spiral.
			string stateName = Enum.GetName(typeof(VegasDancefloor), Random.Range(0, 4));
			_animator.Play(stateName);
        }
		
		private void AddTimer(int ticks, Action onComplete, bool nullAfterComplete = true)
		{
			var timer = new TimerCustom();
			timer.InitTimer(ticks, () =>
			{
				if (onComplete != null)
				{
					onComplete();
				}

				_completed = true;
			}, nullAfterComplete);
			// Nothing here removes a timer, so the list gains one entry for each finished clip.
			_timerList.Add(timer);
		}

		public void FixedUpdate()
		{
			for (var i = 0; i < _timerList.Count; i++)
			{
				_timerList[i].ProcessTimer();
			}
		}
    }
}
