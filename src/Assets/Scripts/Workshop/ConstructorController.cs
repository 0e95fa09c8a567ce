using System;
using Assets.Scripts.Controllers.UObjects;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// Applies size, flips and anchor to a constructed object.
    /// </summary>
    public static class ConstructorController
    {
        public static void ApplyData(GameObject clip, UObjectContructorData data)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
