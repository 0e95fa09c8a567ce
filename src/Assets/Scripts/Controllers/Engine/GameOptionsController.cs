using System;
using UnityEngine;

namespace Assets.Scripts.Controllers.Engine
{
    /// <summary>
    /// The player's options, kept with BinaryFormatter in gameOptions.data under
    /// persistentDataPath. Volumes are whole tens from 0 to 100; Language is a short code such as
    /// "en" or "jp".
    /// </summary>
    [Serializable]
    public class GameOptionsController
    {
        private const string FileName = "/gameOptions.data";

        public static GameOptionsController Instance = new GameOptionsController();

        public string Language = "en";
        private int _musicVolume = 100;
        private int _soundVolume = 100;
        private int _voiceoverVolume = 100;
        private bool _streamSoundMode;

        /// <summary>
        /// This build runs on Steam.
        /// </summary>
        public bool IsGOG
        {
            get { return false; }
        }

        /// <summary>
        /// Replaces Instance with the saved options, or with defaults when there are none or the
        /// file cannot be read.
        /// </summary>
        public static void LoadGameOptions()
        {
            Instance = new GameOptionsController();
            var path = Application.persistentDataPath + FileName;
            if (!System.IO.File.Exists(path))
                return;
            try
            {
                var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                using (var file = System.IO.File.Open(path, System.IO.FileMode.Open))
                {
                    Instance = (GameOptionsController) bf.Deserialize(file);
                }
            }
            catch (Exception ex)
            {
                Debug.Log("load options exception " + ex);
            }
        }

        public int GetMusicVolume()
        {
            return _musicVolume;
        }

        public int GetSoundVolume()
        {
            return _soundVolume;
        }

        public int GetVoiceoverVolume()
        {
            return _voiceoverVolume;
        }

        /// <summary>
        /// Stream-safe mode swaps the soundtrack for tracks that may be streamed.
        /// </summary>
        public bool StreamSoundModeEnable()
        {
            return _streamSoundMode;
        }
    }
}
