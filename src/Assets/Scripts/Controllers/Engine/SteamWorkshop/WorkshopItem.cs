using Steamworks;

namespace Assets.Scripts.Controllers.Engine.SteamWorkshop
{
    /// <summary>
    /// One Workshop level of a loaded list: its details, the local user's vote on it and,
    /// once downloaded, the folder it is installed in (null before).
    /// </summary>
    public class WorkshopItem
    {
        public PublishedFileId_t publishedFileId;
        public string title;
        public string description;
        public string[] tags;
        public uint votesUp;
        public uint votesDown;
        public bool votedUp;
        public bool votedDown;
        public string folder;
    }
}
