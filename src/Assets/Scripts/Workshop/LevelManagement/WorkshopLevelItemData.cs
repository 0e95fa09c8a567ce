using System.Collections.Generic;
using Assets.Scripts.Workshop.WallsManager;

namespace Assets.Scripts.Workshop.LevelManagement
{
    /// <summary>
    /// One placed item as the level file keeps it: the palette entry it came from, what it is,
    /// its place, flip, depth and game type, the size of a wall or floor and the steps of an NPC
    /// spawner.
    /// </summary>
    public class WorkshopLevelItemData
    {
        public enum KindE
        {
            NpcSpawner,
            Node,
            UsableObject
        }

        public string Tool;
        public KindE Kind;
        public string Name;
        public float X;
        public float Y;
        public bool Flipped;
        public int Depth;
        public string GameType;
        public float Width;
        public float Height;
        public bool FlipX;
        public bool FlipY;
        public bool IsWall;
        public WallItemData.DirectionE WallDirection;
        public tk2dBaseSprite.Anchor Anchor;
        public List<int> TrackIds;
        public WorkshopEditItemData.OnCompleteTracksE OnCompleteTracks;
    }
}
