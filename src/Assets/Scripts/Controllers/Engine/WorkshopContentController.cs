/*
 * Static facade over one instance that owns the Steam Workshop helpers: item creation and updating
 * go to WorkshopItemCreator, download, subscription and vote requests to WorkshopItemLoader, and
 * browsing lists and local item state to WorkshopUGC. Each static method only forwards to the
 * matching helper, so callers never touch the instance directly. Loading the item lists is skipped
 * while SteamManager is not initialized.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Controllers.Engine.SteamWorkshop;
using Assets.Scripts.Core.TaskManager;
using Steamworks;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Controllers.Engine
{
    public class WorkshopContentController
    {
        /// <summary>
        /// Created when the class is first used; Instance simply returns it.
        /// </summary>
        private static WorkshopContentController instance = new WorkshopContentController();
        private readonly WorkshopItemLoader workshopItemLoader = new WorkshopItemLoader();
        private readonly WorkshopItemCreator workshopItemCreator = new WorkshopItemCreator();
        private readonly WorkshopUGC workshopUgc = new WorkshopUGC();
        private readonly TaskExecutor taskManager = new TaskExecutor();
        public static WorkshopContentController Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Switches to the scene named "Workshop" through Application.LoadLevel.
        /// </summary>
        public static void EditWorkshopLevel()
        {
            Application.LoadLevel("Workshop");
        }

        public static void CreateNewItemAndUpdate(string path,string[] tags, string title, string description)
        {
            instance.workshopItemCreator.CreateAndUpdateItem(path,tags, title, description);
        }
        public static void SetOnCreateItemAction(Action act)
        {
            instance.workshopItemCreator.OnCreateItemAction(act);
        }

        public static void SetOnUpdateItemAction(Action act)
        {
            instance.workshopItemCreator.OnUpdateItemAction(act);
        }
        public static PublishedFileId_t GetPublishedFileId()
        {
            return instance.workshopItemCreator.GetPublishedFileId();
        }

        public static void UpdateExistedItem(PublishedFileId_t publishedFileId, string path, string[] tags, string title, string description)
        {
            instance.workshopItemCreator.UpdateExistedItem(publishedFileId,path, tags, title, description);
        }

        /// <summary>
        /// Returns without loading and without calling onComplete when Steam is not initialized, so
        /// callers must not count on the callback running; CheckLoadWorkshopUGC reports whether
        /// loading has finished.
        /// </summary>
        public static void LoadWorkshopUGC(Action onComplete = null)
        {
            if (!SteamManager.Initialized)
            {
                return;
            }
            instance.workshopUgc.Load(onComplete);
        }
        public static bool CheckLoadWorkshopUGC()
        {
            return instance.workshopUgc.IsLoadAllComplete();
        }

        /// <summary>
        /// This and the following list getters return whatever WorkshopUGC holds at the time of the
        /// call.
        /// </summary>
        public static List<WorkshopItem> GetWorkshopUGCList()
        {
            return instance.workshopUgc.GetTopRatedItemList();
        }
        public static List<WorkshopItem> GetSubscribedWorkshopUGCList()
        {
            return instance.workshopUgc.GetSubscribedItemList();
        }
        public static List<WorkshopItem> GetLatestWorkshopUGCList()
        {
            return instance.workshopUgc.GetLatestItemList();
        }
        public static List<WorkshopItem> GetFeaturedItemList()
        {
            return instance.workshopUgc.GetFeaturedItemList();
        }

        /// <summary>
        /// This and the next two checks read item.publishedFileId, so item must not be null.
        /// </summary>
        public static bool GetIfSubscribedItem(WorkshopItem item)
        {
            return instance.workshopUgc.GetIfItemSubscribed(item.publishedFileId);
        }
        public static bool GetIfLatestItem(WorkshopItem item)
        {
            return instance.workshopUgc.GetIfLatestItem(item.publishedFileId);
        }
        public static bool GetIfTopItem(WorkshopItem item)
        {
            return instance.workshopUgc.GetIfTopItem(item.publishedFileId);
        }

        public static void DownloadItem(PublishedFileId_t publishedFileId)
        {
            instance.workshopItemLoader.DownloadItem(publishedFileId);
        }

        /// <summary>
        /// Builds the Workshop legal agreement page address from the running app ID and the given
        /// file ID and opens it in the Steam overlay browser.
        /// </summary>
        public static void ShowLegalAgreement(PublishedFileId_t publishedFileId)
        {

            string url = "http://steamcommunity.com/workshop/workshoplegalagreement/?appid="+SteamUtils.GetAppID()+"&originpublishedfileid=" + publishedFileId;

            SteamFriends.ActivateGameOverlayToWebPage(url);
        }

        public static void OnDownloadItem(PublishedFileId_t publishedFileId)
        {
            instance.workshopUgc.OnDownloadItem(publishedFileId);
        }
        /// <summary>
        /// Install notifications go to the same WorkshopUGC handler as downloads.
        /// </summary>
        public static void OnInstallItem(PublishedFileId_t publishedFileId)
        {
            instance.workshopUgc.OnDownloadItem(publishedFileId);
        }
        public static void SubscribeItem(PublishedFileId_t publishedFileId)
        {
            instance.workshopItemLoader.SubscribeItem(publishedFileId);
        }
        public static void UnsubscribeItem(PublishedFileId_t publishedFileId)
        {
            instance.workshopItemLoader.UnsubscribeItem(publishedFileId);
        }

        /// <summary>
        /// The vote is sent through the loader and mirrored in WorkshopUGC's local state;
        /// isCompleted is passed only to the latter.
        /// </summary>
        public static void UpVoteItem(PublishedFileId_t publishedFileId, bool isCompleted = false, bool workshopMain = true)
        {
            instance.workshopItemLoader.VoteUp(publishedFileId);
            instance.workshopUgc.UpVote(publishedFileId, isCompleted);
        }
        public static void DownVoteItem(PublishedFileId_t publishedFileId, bool isCompleted = false, bool workshopMain = true)
        {
            instance.workshopItemLoader.VoteDown(publishedFileId);
            instance.workshopUgc.DownVote(publishedFileId, isCompleted);
        }

        public static void RemoveLevelFromLatest(PublishedFileId_t publishedFileId)
        {
            instance.workshopUgc.RemoveFromLatest(publishedFileId);
        }

        /// <summary>
        /// Resets the vote data stored locally for the item; WorkshopUGC's state is not touched.
        /// </summary>
        public static void OnErrorVote(PublishedFileId_t publishedFileId)
        {
            Assets.Scripts.Workshop.LevelManagement.WorkshopFileController.ResetVoteLocalFileData(publishedFileId);
        }

        /// <summary>
        /// A call with no arguments binds to this overload, since C# prefers a method that needs no
        /// default values filled in; it behaves like the other one with a null callback.
        /// </summary>
        public static void LoadWorkshopUGC()
        {
            if (!SteamManager.Initialized)
            {
                return;
            }
            instance.workshopUgc.Load(null);
        }
    }
}
