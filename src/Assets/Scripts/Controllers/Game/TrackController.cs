using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Workshop;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The NPC paths and path steps of the edited level, by id.
    /// </summary>
    public static class TrackController
    {
        /// <summary>
        /// The longest name a dialog step shows: as long as the longest command row, "FLIP RIGHT".
        /// </summary>
        private const int DialogNameLength = 10;

        private static readonly List<WorkshopTrackData> _trackList = new List<WorkshopTrackData>();

        private static int _lastId = -1;

        /// <summary>
        /// The live list: callers remove from it directly.
        /// </summary>
        public static List<WorkshopTrackData> GetTrackList()
        {
            return _trackList;
        }

        /// <summary>
        /// Stores the data under a new id, above every id given or stored so far, and returns it.
        /// </summary>
        public static int AddNewTrack(WorkshopTrackData data)
        {
            if (_trackList.Count > 0)
                _lastId = Math.Max(_lastId, _trackList.Max(e => e.Id));
            data.Id = ++_lastId;
            _trackList.Add(data);
            return data.Id;
        }

        /// <summary>
        /// A plain path from a list row: its id, name and a copy of its nodes.
        /// </summary>
        public static WorkshopTrackData ConvertToWorkshopTrackData(ScrollTrackBase track)
        {
            var data = new WorkshopTrackData();
            data.Id = track.Id;
            data.Name = track.GetName();
            data.TypeTrack = WorkshopTrackData.TypeTrackE.Track;
            data.NodesList = track.GetNodeDataList().Select(e => new WorkshopNodeData { Name = e.Name }).ToList();
            return data;
        }

        /// <summary>
        /// Puts the data in place of the stored track with the id; it keeps that id.
        /// </summary>
        public static void UpdateTrack(WorkshopTrackData data, int id)
        {
            data.Id = id;
            _trackList[_trackList.FindIndex(e => e.Id == id)] = data;
        }

        public static void RemoveTrackWithId(int id)
        {
            _trackList.RemoveAll(e => e.Id == id);
        }

        /// <summary>
        /// Drops the id from the steps of every NPC spawner of the level.
        /// </summary>
        public static void RemoveTrackWithIdFromNpcSpawner(int id)
        {
            foreach (var spawner in GetNpcSpawners())
            {
                var idList = spawner.GetTrackIdList();
                if (idList.RemoveAll(e => e == id) > 0)
                    spawner.SetTrackIdList(idList);
            }
        }

        /// <summary>
        /// The id of the node's own Node-type entry; -1 when it has none.
        /// </summary>
        public static int GetNodeId(string nodeName)
        {
            var node = _trackList.Find(e => e.TypeTrack == WorkshopTrackData.TypeTrackE.Node && e.Name == nodeName);
            return node != null ? node.Id : -1;
        }

        public static bool CheckExistNode(string nodeName)
        {
            return _trackList.Exists(e => e.TypeTrack == WorkshopTrackData.TypeTrackE.Node && e.Name == nodeName);
        }

        /// <summary>
        /// Null when no track has the id.
        /// </summary>
        public static WorkshopTrackData GetTrack(int id)
        {
            return _trackList.Find(e => e.Id == id);
        }

        public static string GetTrackName(int id)
        {
            return GetTrack(id).Name;
        }

        /// <summary>
        /// The dialog's name in the lists: its text, cut to DialogNameLength characters and "..." when longer.
        /// </summary>
        public static string CutDialogToName(string text)
        {
            if (text.Length <= DialogNameLength)
                return text;
            return text.Substring(0, DialogNameLength) + "...";
        }

        public static void SetDialogFromId(int id, string name, string text)
        {
            var track = GetTrack(id);
            track.Name = name;
            track.SetDialog(text);
        }

        public static void SetSoundType(int id, WorkshopTrackData.TypeSoundE type)
        {
            GetTrack(id).TypeSound = type;
        }

        public static string GetDialogFromId(int id)
        {
            return GetTrack(id).Dialog;
        }

        public static WorkshopTrackData.TypeSoundE GetTypeSound(int id)
        {
            return GetTrack(id).TypeSound;
        }

        public static bool IsDialog(int id)
        {
            return GetTrack(id).TypeTrack == WorkshopTrackData.TypeTrackE.Dialog;
        }

        /// <summary>
        /// True when more than count NPC spawners have the id among their steps, that is when
        /// spawners besides the count being edited still use it.
        /// </summary>
        public static bool CheckExistIDToNpcSpawners(int id, int count)
        {
            return GetNpcSpawners().Count(e => e.GetTrackIdList().Contains(id)) > count;
        }

        /// <summary>
        /// Drops the dialog and node steps that no NPC spawner has any more; paths and commands
        /// stay.
        /// </summary>
        public static void RemoveTrackWithNullRef()
        {
            var spawners = GetNpcSpawners();
            _trackList.RemoveAll(e => (e.TypeTrack == WorkshopTrackData.TypeTrackE.Dialog || e.TypeTrack == WorkshopTrackData.TypeTrackE.Node)
                && !spawners.Exists(s => s.GetTrackIdList().Contains(e.Id)));
        }

        private static List<SpawnerNpc> GetNpcSpawners()
        {
            return WorkshopController.GetItemsList().Where(e => e.GetData().NpcSpawnerRef != null).Select(e => e.GetData().NpcSpawnerRef).ToList();
        }
    }
}
