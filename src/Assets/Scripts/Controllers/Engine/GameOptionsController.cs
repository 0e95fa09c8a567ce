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
        private bool _twitchOfflineEnable;
        private bool _twitchExpandedMode;
        private bool _twitchChatEnable;
        private bool _twitchPositionTop;
        private string _twitchVoteDuration = "03:00";
        private string _twitchPauseDuration = "03:00";
        public string TwitchNickName = string.Empty;
        public string TwitchOauth = string.Empty;

        /// <summary>
        /// The build's store (Config.IsGOG): GOG Galaxy, else Steam.
        /// </summary>
        public bool IsGOG
        {
            get { return Config.Config.IsGOG; }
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

        /// <summary>
        /// Twitch play; off until the player turns it on in the Twitch options.
        /// </summary>
        public bool IsTwitchEnable()
        {
            return _twitchEnable;
        }

        public void SetTwitchEnable(bool value)
        {
            _twitchEnable = value;
        }

        /// <summary>
        /// Votes without the chat: the game votes by itself each round.
        /// </summary>
        public bool IsTwitchOfflineEnable()
        {
            return _twitchOfflineEnable;
        }

        public void SetTwitchOfflineEnable(bool value)
        {
            _twitchOfflineEnable = value;
        }

        /// <summary>
        /// Server mode: the viewers get characters and commands through the application server.
        /// </summary>
        public bool IsTwitchExpandedMode()
        {
            return _twitchExpandedMode;
        }

        public void SetTwitchExpandedMode(bool value)
        {
            _twitchExpandedMode = value;
        }

        /// <summary>
        /// The votes and their winners are announced in the chat.
        /// </summary>
        public bool IsTwitchChatEnable()
        {
            return _twitchChatEnable;
        }

        public void SetTwitchChatEnable(bool value)
        {
            _twitchChatEnable = value;
        }

        /// <summary>
        /// The vote panel sits at the top of the screen instead of the bottom.
        /// </summary>
        public bool IsTwitchPositionTopEnable()
        {
            return _twitchPositionTop;
        }

        public void SetTwitchPositionTop(bool value)
        {
            _twitchPositionTop = value;
        }

        /// <summary>
        /// The length of a vote round as "mm:ss"; three minutes, the vote controller's own default,
        /// until the player picks another.
        /// </summary>
        public string GetTwitchVoteDuration()
        {
            return _twitchVoteDuration;
        }

        public void SetTwitchVoteDuration(string value)
        {
            _twitchVoteDuration = value;
        }

        public int GetTwitchVoteDurationInt()
        {
            return ToSeconds(_twitchVoteDuration);
        }

        /// <summary>
        /// The pause after a round's winner as "mm:ss".
        /// </summary>
        public string GetTwitchPauseDuration()
        {
            return _twitchPauseDuration;
        }

        public void SetTwitchPauseDuration(string value)
        {
            _twitchPauseDuration = value;
        }

        public int GetTwitchPauseDurationInt()
        {
            return ToSeconds(_twitchPauseDuration);
        }

        private static int ToSeconds(string duration)
        {
            var parts = duration.Split(':');
            return int.Parse(parts[0]) * 60 + int.Parse(parts[1]);
        }
    }
}
