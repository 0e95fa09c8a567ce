/*
 * Keeps four lists of WorkshopItem, each refilled from its own Steam UGC query. Load sets a
 * counter to four and sends all four queries. Each handler replaces its list through ReadItems,
 * which gives an empty list on failure, and decrements the counter, so the action runs once, on
 * the fourth answer, whatever the order. Each item read also asks Steam for its install folder and
 * the user's vote. The same item can sit in several lists as separate objects, so later events
 * patch every copy through ForEachItem.
 */
using System;
using System.Collections.Generic;
using Steamworks;
using UnityEngine;

namespace Assets.Scripts.Controllers.Engine.SteamWorkshop
{
    /// <summary>
    /// The Workshop lists: top rated, latest, subscribed and featured (accepted for the game), each
    /// the first page of its query. Load sends the four queries and runs its action once all have
    /// answered. Votes and downloads update the items of every list at once.
    /// </summary>
    public class WorkshopUGC
    {
        private readonly CallResult<SteamUGCQueryCompleted_t> _topRatedQuery;
        private readonly CallResult<SteamUGCQueryCompleted_t> _latestQuery;
        private readonly CallResult<SteamUGCQueryCompleted_t> _subscribedQuery;
        private readonly CallResult<SteamUGCQueryCompleted_t> _featuredQuery;
        private List<WorkshopItem> _topRatedItems = new List<WorkshopItem>();
        private List<WorkshopItem> _latestItems = new List<WorkshopItem>();
        private List<WorkshopItem> _subscribedItems = new List<WorkshopItem>();
        private List<WorkshopItem> _featuredItems = new List<WorkshopItem>();
        /// <summary>
        /// -1 until the first Load, so IsLoadAllComplete is false until a Load has had all four
        /// answers. Each Load resets it to 4.
        /// </summary>
        private int _queriesLeft = -1;
        private Action _onComplete;

        public WorkshopUGC()
        {
            // Each query has its own CallResult, so each answer fills the right list.
            _topRatedQuery = CallResult<SteamUGCQueryCompleted_t>.Create((result, ioFailure) =>
            {
                _topRatedItems = ReadItems(result, ioFailure);
                OnQueryCompleted();
            });
            _latestQuery = CallResult<SteamUGCQueryCompleted_t>.Create((result, ioFailure) =>
            {
                _latestItems = ReadItems(result, ioFailure);
                OnQueryCompleted();
            });
            _subscribedQuery = CallResult<SteamUGCQueryCompleted_t>.Create((result, ioFailure) =>
            {
                _subscribedItems = ReadItems(result, ioFailure);
                OnQueryCompleted();
            });
            _featuredQuery = CallResult<SteamUGCQueryCompleted_t>.Create((result, ioFailure) =>
            {
                _featuredItems = ReadItems(result, ioFailure);
                OnQueryCompleted();
            });
        }

        public void Load(Action onComplete)
        {
            _onComplete = onComplete;
            _queriesLeft = 4;
            var appId = SteamUtils.GetAppID();
            var items = EUGCMatchingUGCType.k_EUGCMatchingUGCType_Items;
            // Both app ids are the game's own, and the last argument asks for page 1 only.
            _topRatedQuery.Set(SteamUGC.SendQueryUGCRequest(SteamUGC.CreateQueryAllUGCRequest(EUGCQuery.k_EUGCQuery_RankedByVote, items, appId, appId, 1)));
            _latestQuery.Set(SteamUGC.SendQueryUGCRequest(SteamUGC.CreateQueryAllUGCRequest(EUGCQuery.k_EUGCQuery_RankedByPublicationDate, items, appId, appId, 1)));
            // The current user's subscriptions, newest first.
            _subscribedQuery.Set(SteamUGC.SendQueryUGCRequest(SteamUGC.CreateQueryUserUGCRequest(SteamUser.GetSteamID().GetAccountID(),
                EUserUGCList.k_EUserUGCList_Subscribed, items, EUserUGCListSortOrder.k_EUserUGCListSortOrder_CreationOrderDesc, appId, appId, 1)));
            _featuredQuery.Set(SteamUGC.SendQueryUGCRequest(SteamUGC.CreateQueryAllUGCRequest(EUGCQuery.k_EUGCQuery_AcceptedForGameRankedByAcceptanceDate, items, appId, appId, 1)));
        }

        public bool IsLoadAllComplete()
        {
            return _queriesLeft == 0;
        }

        private void OnQueryCompleted()
        {
            // After Load the count goes 4, 3, 2, 1, 0 as the answers arrive, and onComplete runs
            // on reaching 0.
            _queriesLeft--;
            if (_queriesLeft == 0 && _onComplete != null)
                _onComplete();
        }

        /// <summary>
        /// The items of an answered query; a failed query gives an empty list.
        /// </summary>
        private static List<WorkshopItem> ReadItems(SteamUGCQueryCompleted_t result, bool ioFailure)
        {
            var list = new List<WorkshopItem>();
            if (ioFailure || result.m_eResult != EResult.k_EResultOK)
            {
                Debug.Log("Workshop query failed: " + result.m_eResult);
            }
            else
            {
                // Entries whose own result is not OK are skipped, so the list can be shorter than
                // m_unNumResultsReturned.
                for (uint i = 0; i < result.m_unNumResultsReturned; i++)
                {
                    SteamUGCDetails_t details;
                    if (SteamUGC.GetQueryUGCResult(result.m_handle, i, out details) && details.m_eResult == EResult.k_EResultOK)
                        list.Add(NewItem(details));
                }
                // The handle is released only after every result has been read, since
                // GetQueryUGCResult needs it.
                SteamUGC.ReleaseQueryUGCRequest(result.m_handle);
            }
            return list;
        }

        private static WorkshopItem NewItem(SteamUGCDetails_t details)
        {
            var item = new WorkshopItem
            {
                publishedFileId = details.m_nPublishedFileId,
                title = details.m_rgchTitle,
                description = details.m_rgchDescription,
                tags = details.m_rgchTags.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries),
                votesUp = details.m_unVotesUp,
                votesDown = details.m_unVotesDown
            };
            // Null when the item is not installed yet. OnDownloadItem fills it in later.
            item.folder = GetInstallFolder(item.publishedFileId);
            // The user's own vote marks the item, so that voting the same way again counts nothing.
            CallResult<GetUserItemVoteResult_t>.Create((result, ioFailure) =>
            {
                if (ioFailure || result.m_eResult != EResult.k_EResultOK)
                    return;
                // The vote flags are filled in after the item has been returned, so an item reads
                // as unvoted until this answer arrives.
                item.votedUp = result.m_bVotedUp;
                item.votedDown = result.m_bVotedDown;
            }).Set(SteamUGC.GetUserItemVote(item.publishedFileId));
            return item;
        }

        private static string GetInstallFolder(PublishedFileId_t publishedFileId)
        {
            ulong size;
            string folder;
            uint timeStamp;
            // Reads the folder into a 1024-character buffer and returns null when Steam reports
            // the item as not installed.
            return SteamUGC.GetItemInstallInfo(publishedFileId, out size, out folder, 1024, out timeStamp) ? folder : null;
        }

        public List<WorkshopItem> GetTopRatedItemList()
        {
            return _topRatedItems;
        }

        public List<WorkshopItem> GetSubscribedItemList()
        {
            return _subscribedItems;
        }

        public List<WorkshopItem> GetLatestItemList()
        {
            return _latestItems;
        }

        public List<WorkshopItem> GetFeaturedItemList()
        {
            return _featuredItems;
        }

        public bool GetIfItemSubscribed(PublishedFileId_t publishedFileId)
        {
            // Checks against the subscribed list from the last Load only.
            return _subscribedItems.Exists(e => e.publishedFileId == publishedFileId);
        }

        public bool GetIfLatestItem(PublishedFileId_t publishedFileId)
        {
            return _latestItems.Exists(e => e.publishedFileId == publishedFileId);
        }

        public bool GetIfTopItem(PublishedFileId_t publishedFileId)
        {
            return _topRatedItems.Exists(e => e.publishedFileId == publishedFileId);
        }

        /// <summary>
        /// The item's files are on disk now: its install folder goes to the listed items.
        /// </summary>
        public void OnDownloadItem(PublishedFileId_t publishedFileId)
        {
            var folder = GetInstallFolder(publishedFileId);
            // The same folder is written to every copy of the item in all four lists.
            ForEachItem(publishedFileId, e => e.folder = folder);
        }

        /// <summary>
        /// Marks the user's up vote on the listed items and counts it in place of an earlier vote.
        /// </summary>
        public void UpVote(PublishedFileId_t publishedFileId, bool isCompleted)
        {
            // Example: an item with 10 up, 3 down and votedDown becomes 11 up, 2 down and votedUp.
            // Calling it again changes nothing.
            ForEachItem(publishedFileId, e =>
            {
                if (e.votedUp)
                    return;
                if (e.votedDown)
                    e.votesDown--;
                e.votesUp++;
                e.votedUp = true;
                e.votedDown = false;
            });
        }

        public void DownVote(PublishedFileId_t publishedFileId, bool isCompleted)
        {
            // Mirrors UpVote: 10 up, 3 down and votedUp becomes 9 up, 4 down and votedDown.
            ForEachItem(publishedFileId, e =>
            {
                if (e.votedDown)
                    return;
                if (e.votedUp)
                    e.votesUp--;
                e.votesDown++;
                e.votedDown = true;
                e.votedUp = false;
            });
        }

        public void RemoveFromLatest(PublishedFileId_t publishedFileId)
        {
            // Only the latest list loses the item; the other lists keep theirs.
            _latestItems.RemoveAll(e => e.publishedFileId == publishedFileId);
        }

        private void ForEachItem(PublishedFileId_t publishedFileId, Action<WorkshopItem> act)
        {
            // The array is built on each call, so lists replaced by a later Load are the ones
            // visited.
            foreach (var list in new[] { _topRatedItems, _latestItems, _subscribedItems, _featuredItems })
                list.FindAll(e => e.publishedFileId == publishedFileId).ForEach(act);
        }
    }
}
