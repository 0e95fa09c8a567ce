/*
 * Holds one shared table from phrase keys to the English text shown in dialogs; the keys repeat
 * member names of DialogEnum.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Npc;

namespace Assets.Scripts.Controllers.Game
{
    public class DialogDictionary
    {
        /// <summary>
        /// Created once when the type is first used and exposed through Instance.
        /// </summary>
        private static DialogDictionary _instance = new DialogDictionary();

        /// <summary>
        /// Public and mutable, so callers can read or add entries directly.
        /// </summary>
        public Dictionary<string, string> dialogDictionary = new Dictionary<string, string>();

        public DialogDictionary()
        {
            // Dictionary.Add throws on a repeated key, so each key may appear only once here.
            dialogDictionary.Add("Hi", "Hi");
            dialogDictionary.Add("HowAreYou", "How are you?");
            dialogDictionary.Add("WhatsNew", "What is new?");
            dialogDictionary.Add("IMissYou", "I miss you!");
            dialogDictionary.Add("WaitForMe","Wait for me!");
            dialogDictionary.Add("Why","Why...");
            dialogDictionary.Add("OhNo","Oh no...");
            dialogDictionary.Add("IGotYou","I got you!");
            dialogDictionary.Add("YouAreFast","You Are Fast");
            dialogDictionary.Add("IAmSickOfYou","I'm sick of you!");
            dialogDictionary.Add("IAmLeaving","I'm leaving!");
            dialogDictionary.Add("IAmSoTired","I'm so tired!");
        }

        public static DialogDictionary Instance
        {
            get { return _instance; }
        }
    }
}
