using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Workshop.WallsManager;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine;

namespace Assets.Scripts.Workshop.LevelManagement
{
    /// <summary>
    /// Saves the edited level to its file (JSON) under persistentDataPath and loads it back into
    /// the editor.
    /// </summary>
    public static class WorkshopFileController
    {
        /// <summary>
        /// The level's file in its folder.
        /// </summary>
        public const string LevelFileName = "level.json";

        /// <summary>
        /// Writes the level with this title and description to its folder; a level never saved
        /// gets a new folder under persistentDataPath/Workshop, kept as the workshop's path.
        /// </summary>
        public static void Save(string title, string description)
        {
            var ugcData = WorkshopController.Instance.workshopUGCData;
            ugcData.title = title;
            ugcData.description = description;
            if (string.IsNullOrEmpty(ugcData.path))
            {
                ugcData.path = Path.Combine(Path.Combine(Application.persistentDataPath, "Workshop"), Guid.NewGuid().ToString("N"));
            }
            Directory.CreateDirectory(ugcData.path);
            File.WriteAllText(Path.Combine(ugcData.path, LevelFileName), JsonConvert.SerializeObject(GetLevelData(), Formatting.Indented, new StringEnumConverter()));
        }

        /// <summary>
        /// Saves the level and publishes its folder as a new Workshop item, tagged with the game
        /// types of its items. Once the item is made the level keeps its id and the Workshop's
        /// legal agreement opens for it.
        /// </summary>
        public static void SaveAndPublish(string title, string description)
        {
            Save(title, description);
            var ugcData = WorkshopController.Instance.workshopUGCData;
            WorkshopContentController.SetOnCreateItemAction(() =>
            {
                ugcData.publishedFileId = WorkshopContentController.GetPublishedFileId();
                WorkshopContentController.ShowLegalAgreement(ugcData.publishedFileId);
            });
            WorkshopContentController.CreateNewItemAndUpdate(ugcData.path, GetTags(), title, description);
        }

        /// <summary>
        /// Saves the level and uploads it to its Workshop item.
        /// </summary>
        public static void SaveAndUpdate(string title, string description)
        {
            Save(title, description);
            var ugcData = WorkshopController.Instance.workshopUGCData;
            WorkshopContentController.UpdateExistedItem(ugcData.publishedFileId, ugcData.path, GetTags(), title, description);
        }

        private static string[] GetTags()
        {
            return GetLevelData().Items.Select(e => e.GameType).Where(e => !string.IsNullOrEmpty(e)).Distinct().ToArray();
        }

        /// <summary>
        /// A failed vote takes the level's local vote mark back.
        /// </summary>
        public static void ResetVoteLocalFileData(Steamworks.PublishedFileId_t publishedFileId)
        {
            var lists = new[]
            {
                WorkshopContentController.GetWorkshopUGCList(), WorkshopContentController.GetLatestWorkshopUGCList(),
                WorkshopContentController.GetSubscribedWorkshopUGCList(), WorkshopContentController.GetFeaturedItemList()
            };
            foreach (var item in lists.SelectMany(e => e).Where(e => e.publishedFileId == publishedFileId))
            {
                if (item.votedUp)
                    item.votesUp--;
                if (item.votedDown)
                    item.votesDown--;
                item.votedUp = false;
                item.votedDown = false;
            }
        }

        /// <summary>
        /// Reads the level in the folder. It becomes the level the editor opens with
        /// (LevelManager.LastLoadedData), and its folder, title and description the workshop's.
        /// </summary>
        public static WorkshopLevelData Load(string path)
        {
            var data = JsonConvert.DeserializeObject<WorkshopLevelData>(File.ReadAllText(Path.Combine(path, LevelFileName)));
            var ugcData = WorkshopController.Instance.workshopUGCData;
            ugcData.path = path;
            ugcData.title = data.Title;
            ugcData.description = data.Description;
            LevelManager.LastLoadedData = data;
            return data;
        }

        /// <summary>
        /// The edited level as its file keeps it.
        /// </summary>
        public static WorkshopLevelData GetLevelData()
        {
            var data = new WorkshopLevelData
            {
                Title = WorkshopController.Instance.workshopUGCData.title,
                Description = WorkshopController.Instance.workshopUGCData.description,
                Background = ApploaderWorkshop.Background
            };
            WorkshopController.GetItemsList().ForEach(e => data.Items.Add(GetItemData(e)));
            TrackController.GetTrackList().ForEach(e => data.Tracks.Add(new WorkshopLevelTrackData
            {
                Id = e.Id,
                Name = e.Name,
                TypeTrack = e.TypeTrack,
                TypeSound = e.TypeSound,
                Dialog = e.Dialog,
                Nodes = e.GetNodesNameList()
            }));
            return data;
        }

        /// <summary>
        /// Puts the level in the editor in place of what it holds: its background, its paths
        /// (with their ids, which the spawners' steps name) shown in the path windows, and its
        /// items.
        /// </summary>
        public static void LoadToEditor(WorkshopLevelData data)
        {
            ApploaderWorkshop.ChangeBackground(data.Background);
            TrackController.GetTrackList().Clear();
            data.Tracks.ForEach(e =>
            {
                var track = new WorkshopTrackData
                {
                    Id = e.Id,
                    Name = e.Name,
                    TypeTrack = e.TypeTrack,
                    TypeSound = e.TypeSound,
                    NodesList = e.Nodes.Select(n => new WorkshopNodeData { Name = n }).ToList()
                };
                track.SetDialog(e.Dialog);
                TrackController.GetTrackList().Add(track);
            });
            WindowsController.Instance.TrackCreatorWindow.LoadTracks();
            LoadItems(data.Items);
        }

        /// <summary>
        /// Puts the items in the editor in place of the ones it holds. Each is spawned again from
        /// its palette entry (a wall with its saved size and direction); of what the entry spawns,
        /// the item of the same kind and name is kept (else the first of that kind) and given the
        /// saved name, place, flip, depth, game type, size and steps.
        /// </summary>
        public static void LoadItems(List<WorkshopLevelItemData> items)
        {
            WorkshopController.ClearAllEditItems();
            var tools = WindowsController.Instance.ToolSelectorWindow.GetAllItemsList();
            items.ForEach(itemData =>
            {
                var tool = tools.First(e => e.GetName() == itemData.Tool);
                List<WorkshopEditItem> spawned;
                if (tool.WallComp != null)
                {
                    var sample = tool.WallComp.WallData;
                    tool.WallComp.WallData = new WallItemData
                    {
                        Direction = itemData.WallDirection,
                        Dimmensions = new Vector2(itemData.Width, itemData.Height),
                        FlipX = itemData.FlipX,
                        FlipY = itemData.FlipY,
                        Position = new Vector2(itemData.X, itemData.Y)
                    };
                    spawned = tool.SpawnItem(false);
                    tool.WallComp.WallData = sample;
                }
                else
                {
                    spawned = tool.SpawnItem(false);
                }

                var item = spawned.FirstOrDefault(e => GetKind(e) == itemData.Kind && e.Clip.name == itemData.Name) ?? spawned.First(e => GetKind(e) == itemData.Kind);
                spawned.Where(e => e != item).ToList().ForEach(WorkshopController.DestroyItem);
                SetItemData(item, itemData);
            });
            WorkshopController.DeselectAll();
        }

        private static WorkshopLevelItemData.KindE GetKind(WorkshopEditItem item)
        {
            if (item.GetData().NpcSpawnerRef != null)
            {
                return WorkshopLevelItemData.KindE.NpcSpawner;
            }
            return item.GetData().TargetMonoRef != null ? WorkshopLevelItemData.KindE.Node : WorkshopLevelItemData.KindE.UsableObject;
        }

        private static WorkshopLevelItemData GetItemData(WorkshopEditItem item)
        {
            var data = item.GetData();
            var itemData = new WorkshopLevelItemData
            {
                Tool = item.GetSource().GetName(),
                Kind = GetKind(item),
                Name = item.Clip.name,
                X = item.Clip.transform.position.x,
                Y = item.Clip.transform.position.y,
                Flipped = item.Clip.transform.localScale.x < 0,
                Depth = item.GetDepth()
            };
            if (data.UobjRef != null)
            {
                var spawnerData = data.UobjRef.GetSpawnerData();
                itemData.GameType = spawnerData.GameType;
                itemData.Width = spawnerData.ConstuctData.Dimensions.x;
                itemData.Height = spawnerData.ConstuctData.Dimensions.y;
                itemData.FlipX = spawnerData.ConstuctData.FlipX;
                itemData.FlipY = spawnerData.ConstuctData.FlipY;
                itemData.IsWall = spawnerData.ConstuctData.IsWall;
                itemData.WallDirection = spawnerData.ConstuctData.WallDirection;
                itemData.Anchor = spawnerData.ConstuctData.Anchor;
            }
            if (data.TargetMonoRef != null)
            {
                itemData.GameType = data.TargetMonoRef.GetTargetSpawnerData().GameType;
            }
            if (data.NpcSpawnerRef != null)
            {
                itemData.TrackIds = data.NpcSpawnerRef.GetTrackIdList();
                itemData.OnCompleteTracks = data.NpcSpawnerRef.OnCompleteTracks;
            }
            return itemData;
        }

        private static void SetItemData(WorkshopEditItem item, WorkshopLevelItemData itemData)
        {
            var data = item.GetData();
            item.Clip.name = itemData.Name;
            item.Clip.transform.position = new Vector3(itemData.X, itemData.Y, item.Clip.transform.position.z);
            if (itemData.Flipped)
            {
                item.FlipItem();
            }
            item.ChangeDepth(itemData.Depth - item.GetDepth());
            if (data.UobjRef != null)
            {
                var spawnerData = data.UobjRef.GetSpawnerData();
                spawnerData.GameType = itemData.GameType;
                if (data.IsConstructable(UObjectContructorData.SpriteBaseTypeE.Tiled))
                {
                    spawnerData.ConstuctData.Dimensions = new Vector2(itemData.Width, itemData.Height);
                    spawnerData.ConstuctData.FlipX = itemData.FlipX;
                    spawnerData.ConstuctData.FlipY = itemData.FlipY;
                    spawnerData.ConstuctData.IsWall = itemData.IsWall;
                    spawnerData.ConstuctData.WallDirection = itemData.WallDirection;
                    spawnerData.ConstuctData.Anchor = itemData.Anchor;
                    ConstructorController.ApplyData(item.Clip, spawnerData.ConstuctData);
                }
            }
            if (data.TargetMonoRef != null)
            {
                data.TargetMonoRef.GetTargetSpawnerData().GameType = itemData.GameType;
            }
            if (data.NpcSpawnerRef != null)
            {
                data.NpcSpawnerRef.SetTrackIdList(itemData.TrackIds);
                data.NpcSpawnerRef.SetOncompleteTrack(itemData.OnCompleteTracks);
            }
            data.IsNewlyCreated = false;
            data.UpdateSpawnerData();
        }
    }
}
