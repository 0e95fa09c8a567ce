using System;

namespace App.Data
{
    /// <summary>
    /// Handles the sections of the server's replies: errors, connection, viewers and their
    /// commands.
    /// </summary>
    public static class AppData
    {
        public static void HandleErrors(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void HandleConnectionStatus(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void UpdateUserList(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void GiveChar(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void SayPhrase(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void TryKill(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void Follow(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void Dance(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void ChangeNpcSkin(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void TryKick(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void KillRandom(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void UpdateBribeData(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void UpdatePointCoinListData(object json)
        {
            throw new NotImplementedException("issue 11");
        }

        public static void MoveNpc(object json)
        {
            throw new NotImplementedException("issue 11");
        }
    }
}
