using System;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Core.DataFiles;
using UnityEngine;

namespace Assets.Scripts.Controllers.Engine
{
    /// <summary>
    /// The player's options, kept with BinaryFormatter in gameOptions.data under
    /// persistentDataPath. Volumes are whole tens from 0 to 100; Language is a short code such as
    /// "en" or "jp"; Resolution is written "1280x720".
    /// </summary>
    [Serializable]
    public class GameOptionsController
    {
        public enum LanguageE
        {
            en,
            ru,
            de,
            ro,
            es,
            fr,
            ua,
            jp,
            ptbr,
            smch,
            tr
        }

        private const string FileName = "/gameOptions.data";

        public static GameOptionsController Instance = new GameOptionsController();

        public string Language = "en";
        public string Resolution = "1280x720";
        public bool Fullscreen;
        private int _musicVolume = 100;
        private int _soundVolume = 100;
        private int _voiceoverVolume = 100;
        private bool _streamSoundMode;
        private bool _twitchEnable;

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
            Instance = DataFile.Load<GameOptionsController>(FileName) ?? new GameOptionsController();
        }

        public void SaveGameOptions()
        {
            DataFile.Save(FileName, this);
        }

        /// <summary>
        /// Applies the screen mode and the volumes, then saves.
        /// </summary>
        public void UpdateGameOptions()
        {
            var size = Resolution.Split('x');
            Screen.SetResolution(int.Parse(size[0]), int.Parse(size[1]), Fullscreen);
            UpdateAudioOptions();
        }

        /// <summary>
        /// Gives the volumes to the playing sounds, then saves.
        /// </summary>
        public void UpdateAudioOptions()
        {
            AudioController.Instance.ChangeAudioVolume();
            SaveGameOptions();
        }

        public int GetMusicVolume()
        {
            return _musicVolume;
        }

        public void SetMusicVolume(string volume)
        {
            _musicVolume = int.Parse(volume);
        }

        public int GetSoundVolume()
        {
            return _soundVolume;
        }

        public void SetSoundVolume(string volume)
        {
            _soundVolume = int.Parse(volume);
        }

        public int GetVoiceoverVolume()
        {
            return _voiceoverVolume;
        }

        public void SetVoiceoverVolume(string volume)
        {
            _voiceoverVolume = int.Parse(volume);
        }

        /// <summary>
        /// Stream-safe mode swaps the soundtrack for tracks that may be streamed.
        /// </summary>
        public bool StreamSoundModeEnable()
        {
            return _streamSoundMode;
        }

        public void SetStreamSoundMode(bool value)
        {
            _streamSoundMode = value;
        }

        public string TwitchNickName
        {
            get { throw new NotImplementedException("issue 11"); }
        }

        public string TwitchOauth
        {
            get { throw new NotImplementedException("issue 11"); }
        }

        /// <summary>
        /// Twitch play; off until the player turns it on in the Twitch options.
        /// </summary>
        public bool IsTwitchEnable()
        {
            return _twitchEnable;
        }

        public bool IsTwitchOfflineEnable()
        {
            throw new NotImplementedException("issue 11");
        }

        public bool IsTwitchExpandedMode()
        {
            throw new NotImplementedException("issue 11");
        }
    }
}
