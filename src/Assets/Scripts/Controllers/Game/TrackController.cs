using System;
using System.Collections.Generic;
using Assets.Scripts.Workshop;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The NPC paths and path steps of the edited level, by id.
    /// </summary>
    public static class TrackController
    {
        public static List<WorkshopTrackData> GetTrackList()
        {
            throw new NotImplementedException("issue 8");
        }

        public static int AddNewTrack(WorkshopTrackData data)
        {
            throw new NotImplementedException("issue 8");
        }

        public static WorkshopTrackData ConvertToWorkshopTrackData(ScrollTrackBase track)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void UpdateTrack(WorkshopTrackData data, int id)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void RemoveTrackWithId(int id)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void RemoveTrackWithIdFromNpcSpawner(int id)
        {
            throw new NotImplementedException("issue 8");
        }

        public static int GetNodeId(string nodeName)
        {
            throw new NotImplementedException("issue 8");
        }

        public static bool CheckExistNode(string nodeName)
        {
            throw new NotImplementedException("issue 8");
        }

        public static WorkshopTrackData GetTrack(int id)
        {
            throw new NotImplementedException("issue 8");
        }

        public static string GetTrackName(int id)
        {
            throw new NotImplementedException("issue 8");
        }

        public static string CutDialogToName(string text)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void SetDialogFromId(int id, string name, string text)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void SetSoundType(int id, WorkshopTrackData.TypeSoundE type)
        {
            throw new NotImplementedException("issue 8");
        }

        public static string GetDialogFromId(int id)
        {
            throw new NotImplementedException("issue 8");
        }

        public static WorkshopTrackData.TypeSoundE GetTypeSound(int id)
        {
            throw new NotImplementedException("issue 8");
        }

        public static bool IsDialog(int id)
        {
            throw new NotImplementedException("issue 8");
        }

        public static bool CheckExistIDToNpcSpawners(int id, int count)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void RemoveTrackWithNullRef()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
