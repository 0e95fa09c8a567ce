using System.Collections.Generic;
using Assets.Scripts.Controllers.Engine;
using UnityEngine;

namespace Assets.Scripts.Core.Localization
{
    /// <summary>
    /// Translates interface keys into the language of the game options. Each language has a text
    /// asset Localization/&lt;code&gt; of "key=text" lines; a key with no entry comes back as it is.
    /// </summary>
    public static class Lang
    {
        private static string _language;
        private static Dictionary<string, string> _texts = new Dictionary<string, string>();

        public static string Transl(this string key)
        {
            var language = GameOptionsController.Instance.Language;
            if (language != _language)
                LoadLanguage(language);
            string text;
            return key != null && _texts.TryGetValue(key, out text) ? text : key;
        }

        private static void LoadLanguage(string language)
        {
            _language = language;
            _texts = new Dictionary<string, string>();
            var asset = Resources.Load("Localization/" + language) as TextAsset;
            if (asset == null)
                return;
            foreach (var line in asset.text.Split('\n'))
            {
                var separator = line.IndexOf('=');
                if (separator > 0)
                    _texts[line.Substring(0, separator)] = line.Substring(separator + 1).TrimEnd('\r');
            }
        }
    }
}
