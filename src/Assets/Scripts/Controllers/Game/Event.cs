/*
 * Holds a single static hook that, when called, only writes InitSwat to the Unity log.
 */
using Assets.Scripts.Controllers;
using Assets.Scripts.Core;
using Assets.Scripts.Core.Effects;
using Assets.Scripts.Npc;
using UnityEngine;
using HOTween = Holoville.HOTween.HOTween;

namespace Assets.Scripts.Controllers.Game
{
    public class Event
    {
        public static void InitSwat()
        {
            Debug.Log("InitSwat");
        }
    }
}
