/*
 * Copies four inspector toggles into Config on Start, with IsDebug going into Config.DebugMode.
 * Because of ExecuteInEditMode, this also happens in the editor. SetDefault clears only the local
 * fields and leaves Config untouched.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.Config
{
    [Serializable]
    [ExecuteInEditMode]
    public class DebugConfigScript : MonoBehaviour
    {
        public bool TraceTriggers;
        public bool IsDebug;
        public bool OpenLevels;
        public bool OpenCharacters;

        void Start()
        {
            Config.TraceTriggers = TraceTriggers;
            Config.DebugMode = IsDebug;
            Config.OpenLevels = OpenLevels;
            Config.OpenCharacters = OpenCharacters;
        }

        void Update()
        {
        }

        public void SetDefault()
        {
            TraceTriggers = false;
            IsDebug = false;
            OpenLevels = false;
            OpenCharacters = false;
        }
    }
}
