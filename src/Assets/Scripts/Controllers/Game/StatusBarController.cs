using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The status bar of the level screen: each player's "use" and "pick up body" prompts and its
    /// item prompt, one group of signs a player (Player1, Player2, ...), each sign a text under it.
    /// Every sign starts hidden.
    /// </summary>
    public class StatusBarController : MonoBehaviour
    {
        private readonly List<GameObject> _iteractionSigns = new List<GameObject>();
        private readonly List<GameObject> _bodySigns = new List<GameObject>();
        private readonly List<GameObject> _itemSigns = new List<GameObject>();

        private void Awake()
        {
            foreach (Transform player in transform)
            {
                _iteractionSigns.Add(player.Find("IteractionSign").gameObject);
                _bodySigns.Add(player.Find("BodySign").gameObject);
                _itemSigns.Add(player.Find("ItemSign").gameObject);
            }

            HideIteractionSign();
            HideIteractionBodySign();
            HideItemSign();
        }

        /// <summary>
        /// Shows the "use" prompt of a player (PlayerId, 1-based) with the given text.
        /// </summary>
        public void ShowIteractionSign(int playerId, string text)
        {
            ShowSign(_iteractionSigns[playerId - 1], text);
        }

        /// <summary>
        /// Hides the "use" prompts of all players.
        /// </summary>
        public void HideIteractionSign()
        {
            _iteractionSigns.ForEach(e => e.SetActive(false));
        }

        /// <summary>
        /// Shows the item prompt of a player (PlayerId, 1-based) with the given text.
        /// </summary>
        public void ShowItemSign(int playerId, string text)
        {
            ShowSign(_itemSigns[playerId - 1], text);
        }

        /// <summary>
        /// Hides the item prompts of all players.
        /// </summary>
        public void HideItemSign()
        {
            _itemSigns.ForEach(e => e.SetActive(false));
        }

        /// <summary>
        /// Shows the "pick up body" prompt of a player (PlayerId, 1-based) with the given text.
        /// </summary>
        public void ShowIteractionBodySign(int playerId, string text)
        {
            ShowSign(_bodySigns[playerId - 1], text);
        }

        /// <summary>
        /// Hides the "pick up body" prompts of all players.
        /// </summary>
        public void HideIteractionBodySign()
        {
            _bodySigns.ForEach(e => e.SetActive(false));
        }

        private static void ShowSign(GameObject sign, string text)
        {
            var label = sign.transform.Find("Text").GetComponent<tk2dTextMesh>();
            label.text = text;
            label.Commit();
            sign.SetActive(true);
        }
    }
}
