using System;
using UnityEngine;

namespace Assets.Scripts.Controllers.Engine
{
    /// <summary>
    /// One game event with its main and alternative keys and the action it runs. Saved with
    /// KeyboardInputMapperData, the action included.
    /// </summary>
    [Serializable]
    public class KeyActionMapping
    {
        private readonly GameEventE gameEvent;
        private KeyCode mainKey;
        private KeyCode altKey;
        private readonly Action<GameEventE> act;
        private readonly bool hold;

        public KeyActionMapping(GameEventE gameEvent, KeyCode mainKey, KeyCode altKey, Action<GameEventE> act, bool hold)
        {
            this.gameEvent = gameEvent;
            this.mainKey = mainKey;
            this.altKey = altKey;
            this.act = act;
            this.hold = hold;
        }

        public KeyCode GetMainKey()
        {
            return mainKey;
        }

        public KeyCode GetAltKey()
        {
            return altKey;
        }

        public void SetMainKey(KeyCode key)
        {
            mainKey = key;
        }

        public void SetAltKey(KeyCode key)
        {
            altKey = key;
        }

        /// <summary>
        /// The action runs every frame while a key is held.
        /// </summary>
        public bool KeyHold()
        {
            return hold;
        }

        /// <summary>
        /// The action runs once, in the frame a key goes down.
        /// </summary>
        public bool KeyPress()
        {
            return !hold;
        }

        public void Act()
        {
            act(gameEvent);
        }

        public bool CompareToAction(GameEventE action)
        {
            return gameEvent == action;
        }

        public GameEventE GetGameEvent()
        {
            return gameEvent;
        }

        public Action<GameEventE> GetAction()
        {
            return act;
        }
    }
}
