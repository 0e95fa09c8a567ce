using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using UnityEngine;

namespace Assets.Scripts.View.Interface
{
    /// <summary>
    /// The Twitch vote panel of the level's interface: the round's three actions with their vote
    /// command and share of the votes, a vote or play logo, an info line and a time bar that runs
    /// out over the round or the pause. Clip holds it all and stays hidden until Twitch play starts.
    /// </summary>
    public class TwitchInteractionPanel : MonoBehaviour
    {
        public const string TWITCH_INFO_VOTE = "Vote now!";
        public const string TWITCH_INFO_ACTIVATED = "Event activated!";
        private const string TWITCH_INFO_DISCONECTED = "Disconnected";
        private const string TWITCH_INFO_DISABLED = "Disabled";

        public GameObject Clip;

        private GameObject _voteLogo;
        private GameObject _playLogo;
        private tk2dTextMesh _info;
        private Transform _progressBar;
        private readonly GameObject[] _activeBg = new GameObject[3];
        private readonly tk2dTextMesh[] _titles = new tk2dTextMesh[3];
        private readonly tk2dTextMesh[] _progress = new tk2dTextMesh[3];
        private int _barFrames;
        private int _barFrame;

        public void Init()
        {
            Clip = gameObject.GetChildByName("Clip");
            _voteLogo = Clip.GetChildByName("VoteLogo");
            _playLogo = Clip.GetChildByName("PlayLogo");
            _info = Clip.GetChildByName("Info").GetComponent<tk2dTextMesh>();
            _progressBar = Clip.GetChildByName("ProgressBar").transform;
            for (int i = 0; i < 3; i++)
            {
                var action = Clip.GetChildByName("Action" + i);
                _activeBg[i] = action.GetChildByName("ActiveBg");
                _titles[i] = action.GetChildByName("Title").GetComponent<tk2dTextMesh>();
                _progress[i] = action.GetChildByName("Progress").GetComponent<tk2dTextMesh>();
            }
        }

        public void ShowVoteActionLogo()
        {
            _voteLogo.SetActive(true);
            _playLogo.SetActive(false);
        }

        public void ShowPlayActionLogo()
        {
            _voteLogo.SetActive(false);
            _playLogo.SetActive(true);
        }

        /// <summary>
        /// The info line, one of the TWITCH_INFO texts.
        /// </summary>
        public void UpdateTwitchInfo(string info)
        {
            SetText(_info, Lang.Transl(info).ToUpper());
        }

        /// <summary>
        /// The action's line: its vote command and name.
        /// </summary>
        public void SetActionTitle(int slot, string name, string altCommand)
        {
            SetText(_titles[slot], (altCommand + ". " + name).ToUpper());
        }

        /// <summary>
        /// The action's share of all the votes of the round, in percent.
        /// </summary>
        public void UpdateProgress(int slot, int votes, int totalVotes)
        {
            SetText(_progress[slot], (totalVotes == 0 ? 0 : votes * 100 / totalVotes) + "%");
        }

        /// <summary>
        /// Marks the action that won.
        /// </summary>
        public void ChangeTwitchActionTo(int slot)
        {
            _activeBg[slot].SetActive(true);
        }

        public void DisableActiveBg()
        {
            foreach (var bg in _activeBg)
                bg.SetActive(false);
        }

        /// <summary>
        /// Fills the time bar again and stops it.
        /// </summary>
        public void RestoreProgressBar()
        {
            _barFrames = 0;
            SetBar(1f);
        }

        /// <summary>
        /// Empties the time bar from full over the given frames.
        /// </summary>
        public void AnimateProgressBar(int frames)
        {
            _barFrames = frames;
            _barFrame = 0;
            SetBar(1f);
        }

        public void SetDisconectedState()
        {
            _barFrames = 0;
            UpdateTwitchInfo(TWITCH_INFO_DISCONECTED);
        }

        public void SetDisabledState()
        {
            _barFrames = 0;
            UpdateTwitchInfo(TWITCH_INFO_DISABLED);
        }

        public void Destroy()
        {
            Object.Destroy(gameObject);
        }

        private void Update()
        {
            if (_barFrames == 0)
                return;
            _barFrame++;
            SetBar(Mathf.Clamp01(1f - (float) _barFrame / _barFrames));
        }

        private void SetBar(float fill)
        {
            _progressBar.localScale = new Vector3(fill, 1f, 1f);
        }

        private static void SetText(tk2dTextMesh mesh, string text)
        {
            mesh.text = text;
            mesh.Commit();
        }
    }
}
