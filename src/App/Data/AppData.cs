using System;
using System.Collections.Generic;
using App.Server;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using MiniJSON;
using UnityEngine;

namespace App.Data
{
    /// <summary>
    /// Handles the sections of the server's replies: errors, connection, viewers and their
    /// commands. A viewer command is a list: of viewer names, or of objects with the viewer's
    /// "name" and the command's argument.
    /// </summary>
    public static class AppData
    {
        /// <summary>
        /// The viewers of the stream session and their points, as the last reply listed them.
        /// </summary>
        public static readonly Dictionary<string, int> Users = new Dictionary<string, int>();

        /// <summary>
        /// A list of messages the server reports without failing the request.
        /// </summary>
        public static void HandleErrors(object json)
        {
            foreach (var error in (List<object>) json)
            {
                Debug.LogWarning("Server error: " + error);
            }
        }

        /// <summary>
        /// {"state": "connected" or "disconnected", "sid": the session id when connected}.
        /// </summary>
        public static void HandleConnectionStatus(object json)
        {
            var connection = (Dictionary<string, object>) json;
            if (connection.ContainsKey("sid"))
            {
                ServerRequest.Instance.SetSessionId((string) connection["sid"]);
            }
            ServerInteractionController.ChangeConnectionState((string) connection["state"] == "connected"
                ? ServerInteractionController.ServerConnectionStateE.Connected
                : ServerInteractionController.ServerConnectionStateE.Disconected);
        }

        /// <summary>
        /// The whole list of viewers, each {"name", "points"}.
        /// </summary>
        public static void UpdateUserList(object json)
        {
            Users.Clear();
            foreach (Dictionary<string, object> user in (List<object>) json)
            {
                Users[(string) user["name"]] = Convert.ToInt32(user["points"]);
            }
        }

        /// <summary>
        /// Viewers who get a character of the level named after them.
        /// </summary>
        public static void GiveChar(object json)
        {
            ForEachName(json, NpcController.GiveName);
        }

        /// <summary>
        /// {"name", "text"}: the viewer's character says the text.
        /// </summary>
        public static void SayPhrase(object json)
        {
            foreach (Dictionary<string, object> phrase in (List<object>) json)
            {
                foreach (var npc in NpcController.GetNpcList())
                {
                    if (npc.HasTwitchUserName() && npc.GetTwitchUserName() == (string) phrase["name"])
                    {
                        npc.GetDialogController().ShowDialogTextAndRemoveOnTimer((string) phrase["text"]);
                    }
                }
            }
        }

        public static void TryKill(object json)
        {
            ForEachName(json, NpcController.TryKillTwitchUserControllNpc);
        }

        public static void Follow(object json)
        {
            ForEachName(json, NpcController.TryFollowTwitchUserControllNpc);
        }

        public static void Dance(object json)
        {
            ForEachName(json, NpcController.TryDanceTwitchUserControllNpc);
        }

        /// <summary>
        /// {"name", "skin"}.
        /// </summary>
        public static void ChangeNpcSkin(object json)
        {
            foreach (Dictionary<string, object> skin in (List<object>) json)
            {
                NpcController.TryChangeSkinTwitchUser((string) skin["name"], (string) skin["skin"]);
            }
        }

        public static void TryKick(object json)
        {
            ForEachName(json, NpcController.TryKickTwitchUserControllNpc);
        }

        public static void KillRandom(object json)
        {
            ForEachName(json, NpcController.KillRandomTwitchUserControllNpc);
        }

        /// <summary>
        /// Nothing in the game reads the bribe data; it is logged.
        /// </summary>
        public static void UpdateBribeData(object json)
        {
            Debug.Log("Bribe: " + Json.Serialize(json));
        }

        /// <summary>
        /// {"id", "code", "picked"}: a coin gets its code, or is removed once a viewer picked it.
        /// </summary>
        public static void UpdatePointCoinListData(object json)
        {
            var coins = GameController.Instance.twitchPointCoinController;
            foreach (Dictionary<string, object> coin in (List<object>) json)
            {
                var id = Convert.ToInt32(coin["id"]);
                if ((bool) coin["picked"])
                {
                    coins.RemovePointCoin(id);
                }
                else
                {
                    coins.UpdatePointCoin(id, (string) coin["code"]);
                }
            }
        }

        /// <summary>
        /// {"name", "target"}: the viewer's character goes to the target of that label.
        /// </summary>
        public static void MoveNpc(object json)
        {
            foreach (Dictionary<string, object> move in (List<object>) json)
            {
                NpcController.MoveNpcTwitch((string) move["name"], (string) move["target"]);
            }
        }

        private static void ForEachName(object json, Action<string> command)
        {
            foreach (var name in (List<object>) json)
            {
                command((string) name);
            }
        }
    }
}
