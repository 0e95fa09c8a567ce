// Stand-in for the Steamworks.NET Workshop (UGC) API and its call results: the items live in the folder SteamWorkshop
// under Application.persistentDataPath, one folder an item named by its id, holding item.json (title, description,
// tags, creation and update times, votes up and down, the local user's vote and subscription, and whether the
// developers accepted it for the game) and content/ (the uploaded files); a downloaded item is installed in
// SteamWorkshop/installed/<id>. A call changes the items at once; its result arrives on SteamAPI.RunCallbacks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;

namespace Steamworks
{
    public struct SteamAPICall_t
    {
        public ulong m_SteamAPICall;

        public SteamAPICall_t(ulong value)
        {
            m_SteamAPICall = value;
        }
    }

    public struct UGCUpdateHandle_t
    {
        public ulong m_UGCUpdateHandle;

        public UGCUpdateHandle_t(ulong value)
        {
            m_UGCUpdateHandle = value;
        }
    }

    public struct UGCQueryHandle_t
    {
        public ulong m_UGCQueryHandle;

        public UGCQueryHandle_t(ulong value)
        {
            m_UGCQueryHandle = value;
        }
    }

    public struct AccountID_t
    {
        public uint m_AccountID;

        public AccountID_t(uint value)
        {
            m_AccountID = value;
        }
    }

    public enum EWorkshopFileType
    {
        k_EWorkshopFileTypeCommunity = 0
    }

    public enum EUGCQuery
    {
        k_EUGCQuery_RankedByVote = 0,
        k_EUGCQuery_RankedByPublicationDate = 1,
        k_EUGCQuery_AcceptedForGameRankedByAcceptanceDate = 2
    }

    public enum EUGCMatchingUGCType
    {
        k_EUGCMatchingUGCType_Items = 0
    }

    public enum EUserUGCList
    {
        k_EUserUGCList_Subscribed = 6
    }

    public enum EUserUGCListSortOrder
    {
        k_EUserUGCListSortOrder_CreationOrderDesc = 0
    }

    public static class Constants
    {
        public const int kNumUGCResultsPerPage = 50;
    }

    public struct CreateItemResult_t
    {
        public EResult m_eResult;
        public PublishedFileId_t m_nPublishedFileId;
    }

    public struct SubmitItemUpdateResult_t
    {
        public EResult m_eResult;
        public PublishedFileId_t m_nPublishedFileId;
    }

    public struct SteamUGCQueryCompleted_t
    {
        public UGCQueryHandle_t m_handle;
        public EResult m_eResult;
        public uint m_unNumResultsReturned;
        public uint m_unTotalMatchingResults;
    }

    public struct SteamUGCDetails_t
    {
        public PublishedFileId_t m_nPublishedFileId;
        public EResult m_eResult;
        public string m_rgchTitle;
        public string m_rgchDescription;
        // The tags, comma separated.
        public string m_rgchTags;
        public uint m_unVotesUp;
        public uint m_unVotesDown;
    }

    public struct RemoteStorageSubscribePublishedFileResult_t
    {
        public EResult m_eResult;
        public PublishedFileId_t m_nPublishedFileId;
    }

    public struct RemoteStorageUnsubscribePublishedFileResult_t
    {
        public EResult m_eResult;
        public PublishedFileId_t m_nPublishedFileId;
    }

    public struct SetUserItemVoteResult_t
    {
        public PublishedFileId_t m_nPublishedFileId;
        public EResult m_eResult;
        public bool m_bVoteUp;
    }

    public struct GetUserItemVoteResult_t
    {
        public PublishedFileId_t m_nPublishedFileId;
        public EResult m_eResult;
        public bool m_bVotedUp;
        public bool m_bVotedDown;
    }

    public struct DownloadItemResult_t
    {
        public AppId_t m_unAppID;
        public PublishedFileId_t m_nPublishedFileId;
        public EResult m_eResult;
    }

    public struct ItemInstalled_t
    {
        public AppId_t m_unAppID;
        public PublishedFileId_t m_nPublishedFileId;
    }

    // The result of one asynchronous call: Set names the call whose result goes to the handler; setting another call
    // drops the earlier one.
    public class CallResult<T>
    {
        public delegate void APIDispatchDelegate(T param, bool bIOFailure);

        static readonly Dictionary<ulong, CallResult<T>> Waiting = new Dictionary<ulong, CallResult<T>>();
        static ulong _lastCall;

        APIDispatchDelegate _func;
        ulong _call;

        CallResult(APIDispatchDelegate func)
        {
            _func = func;
        }

        public static CallResult<T> Create(APIDispatchDelegate func = null)
        {
            return new CallResult<T>(func);
        }

        public void Set(SteamAPICall_t hAPICall, APIDispatchDelegate func = null)
        {
            if (func != null)
                _func = func;
            Waiting.Remove(_call);
            _call = hAPICall.m_SteamAPICall;
            Waiting[_call] = this;
        }

        internal static SteamAPICall_t Post(T result)
        {
            var call = ++_lastCall;
            SteamAPI.Queue(() =>
            {
                CallResult<T> callResult;
                if (!Waiting.TryGetValue(call, out callResult))
                    return;
                Waiting.Remove(call);
                callResult._func(result, false);
            });
            return new SteamAPICall_t(call);
        }
    }

    public static class SteamUGC
    {
        class Item
        {
            public string Title = string.Empty;
            public string Description = string.Empty;
            public string[] Tags = new string[0];
            public uint Created;
            public uint Updated;
            public uint VotesUp;
            public uint VotesDown;
            // 1 up, -1 down, 0 none.
            public int UserVote;
            public bool Subscribed;
            public bool Accepted;
        }

        class Update
        {
            public PublishedFileId_t Id;
            public string Title;
            public string Description;
            public string[] Tags;
            public string Content;
        }

        static readonly Dictionary<ulong, Update> Updates = new Dictionary<ulong, Update>();
        class Query
        {
            public List<ulong> Ids;
            public uint Page;
        }

        static readonly Dictionary<ulong, Query> Queries = new Dictionary<ulong, Query>();
        static ulong _lastHandle;

        static string Root
        {
            get { return Path.Combine(Application.persistentDataPath, "SteamWorkshop"); }
        }

        static string ItemFolder(ulong id)
        {
            return Path.Combine(Root, id.ToString());
        }

        static string InstallFolder(ulong id)
        {
            return Path.Combine(Path.Combine(Root, "installed"), id.ToString());
        }

        static Item Load(ulong id)
        {
            var file = Path.Combine(ItemFolder(id), "item.json");
            return File.Exists(file) ? JsonConvert.DeserializeObject<Item>(File.ReadAllText(file)) : null;
        }

        static void Save(ulong id, Item item)
        {
            Directory.CreateDirectory(ItemFolder(id));
            File.WriteAllText(Path.Combine(ItemFolder(id), "item.json"), JsonConvert.SerializeObject(item, Formatting.Indented));
        }

        static List<ulong> AllIds()
        {
            var ids = new List<ulong>();
            if (!Directory.Exists(Root))
                return ids;
            foreach (var dir in Directory.GetDirectories(Root))
            {
                ulong id;
                if (ulong.TryParse(Path.GetFileName(dir), out id) && Load(id) != null)
                    ids.Add(id);
            }
            return ids;
        }

        static uint Now()
        {
            return (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        static void CopyFolder(string from, string to)
        {
            if (Directory.Exists(to))
                Directory.Delete(to, true);
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (var dir in Directory.GetDirectories(from))
                CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        // A new, empty item owned by the local user.
        public static SteamAPICall_t CreateItem(AppId_t nConsumerAppId, EWorkshopFileType eFileType)
        {
            // Both arguments are ignored, and the id is one past the largest on disk, for example
            // 1 when there is none, instead of one Steam assigns.
            var id = AllIds().DefaultIfEmpty(0UL).Max() + 1;
            var now = Now();
            Save(id, new Item { Created = now, Updated = now });
            return CallResult<CreateItemResult_t>.Post(new CreateItemResult_t
            {
                m_eResult = EResult.k_EResultOK,
                m_nPublishedFileId = new PublishedFileId_t(id)
            });
        }

        public static UGCUpdateHandle_t StartItemUpdate(AppId_t nConsumerAppId, PublishedFileId_t nPublishedFileID)
        {
            var handle = ++_lastHandle;
            Updates[handle] = new Update { Id = nPublishedFileID };
            return new UGCUpdateHandle_t(handle);
        }

        public static bool SetItemTitle(UGCUpdateHandle_t handle, string pchTitle)
        {
            Updates[handle.m_UGCUpdateHandle].Title = pchTitle;
            return true;
        }

        public static bool SetItemDescription(UGCUpdateHandle_t handle, string pchDescription)
        {
            Updates[handle.m_UGCUpdateHandle].Description = pchDescription;
            return true;
        }

        public static bool SetItemTags(UGCUpdateHandle_t updateHandle, IList<string> pTags)
        {
            Updates[updateHandle.m_UGCUpdateHandle].Tags = pTags.ToArray();
            return true;
        }

        // The folder whose files become the item's content.
        public static bool SetItemContent(UGCUpdateHandle_t handle, string pszContentFolder)
        {
            Updates[handle.m_UGCUpdateHandle].Content = pszContentFolder;
            return true;
        }

        // Applies the changes set on the handle; an item or content folder that does not exist gives FileNotFound.
        public static SteamAPICall_t SubmitItemUpdate(UGCUpdateHandle_t handle, string pchChangeNote)
        {
            // pchChangeNote is ignored, while Steam records it as the update's change note.
            var update = Updates[handle.m_UGCUpdateHandle];
            Updates.Remove(handle.m_UGCUpdateHandle);
            var id = update.Id.m_PublishedFileId;
            var item = Load(id);
            var result = EResult.k_EResultOK;
            if (item == null || (update.Content != null && !Directory.Exists(update.Content)))
            {
                result = EResult.k_EResultFileNotFound;
            }
            else
            {
                if (update.Title != null)
                    item.Title = update.Title;
                if (update.Description != null)
                    item.Description = update.Description;
                if (update.Tags != null)
                    item.Tags = update.Tags;
                if (update.Content != null)
                    CopyFolder(update.Content, Path.Combine(ItemFolder(id), "content"));
                item.Updated = Now();
                Save(id, item);
            }
            return CallResult<SubmitItemUpdateResult_t>.Post(new SubmitItemUpdateResult_t
            {
                m_eResult = result,
                m_nPublishedFileId = update.Id
            });
        }

        // Top rated by votes up less votes down, latest by creation time, accepted ones by creation time.
        public static UGCQueryHandle_t CreateQueryAllUGCRequest(EUGCQuery eQueryType, EUGCMatchingUGCType eMatchingeMatchingUGCTypeFileType,
            AppId_t nCreatorAppID, AppId_t nConsumerAppID, uint unPage)
        {
            // Only eQueryType and unPage are used; the matching type and both app ids are ignored,
            // and accepted items are ordered by creation time rather than by the date Steam
            // accepted them.
            var items = AllIds().Select(id => new KeyValuePair<ulong, Item>(id, Load(id)));
            if (eQueryType == EUGCQuery.k_EUGCQuery_AcceptedForGameRankedByAcceptanceDate)
                items = items.Where(e => e.Value.Accepted);
            var ranked = eQueryType == EUGCQuery.k_EUGCQuery_RankedByVote
                ? items.OrderByDescending(e => (long)e.Value.VotesUp - e.Value.VotesDown)
                : items.OrderByDescending(e => e.Value.Created);
            return NewQuery(ranked.ThenByDescending(e => e.Key).Select(e => e.Key), unPage);
        }

        // The local user's subscribed items, newest first.
        public static UGCQueryHandle_t CreateQueryUserUGCRequest(AccountID_t unAccountID, EUserUGCList eListType, EUGCMatchingUGCType eMatchingUGCType,
            EUserUGCListSortOrder eSortOrder, AppId_t nCreatorAppID, AppId_t nConsumerAppID, uint unPage)
        {
            // Account, list type and sort order are ignored: the subscribed items always come back
            // newest first, whereas Steam uses these arguments to choose whose list, which list
            // and which order.
            var items = AllIds().Select(id => new KeyValuePair<ulong, Item>(id, Load(id)))
                .Where(e => e.Value.Subscribed)
                .OrderByDescending(e => e.Value.Created)
                .ThenByDescending(e => e.Key);
            return NewQuery(items.Select(e => e.Key), unPage);
        }

        static UGCQueryHandle_t NewQuery(IEnumerable<ulong> ids, uint page)
        {
            var handle = ++_lastHandle;
            Queries[handle] = new Query { Ids = ids.ToList(), Page = page };
            return new UGCQueryHandle_t(handle);
        }

        static List<ulong> PageIds(Query query)
        {
            return query.Ids.Skip((int)(query.Page - 1) * Constants.kNumUGCResultsPerPage).Take(Constants.kNumUGCResultsPerPage).ToList();
        }

        public static SteamAPICall_t SendQueryUGCRequest(UGCQueryHandle_t handle)
        {
            var query = Queries[handle.m_UGCQueryHandle];
            return CallResult<SteamUGCQueryCompleted_t>.Post(new SteamUGCQueryCompleted_t
            {
                m_handle = handle,
                m_eResult = EResult.k_EResultOK,
                m_unNumResultsReturned = (uint)PageIds(query).Count,
                m_unTotalMatchingResults = (uint)query.Ids.Count
            });
        }

        public static bool GetQueryUGCResult(UGCQueryHandle_t handle, uint index, out SteamUGCDetails_t pDetails)
        {
            pDetails = new SteamUGCDetails_t();
            Query query;
            if (!Queries.TryGetValue(handle.m_UGCQueryHandle, out query))
                return false;
            var page = PageIds(query);
            if (index >= page.Count)
                return false;
            var id = page[(int)index];
            var item = Load(id);
            pDetails.m_nPublishedFileId = new PublishedFileId_t(id);
            if (item == null)
            {
                pDetails.m_eResult = EResult.k_EResultFileNotFound;
                return true;
            }
            pDetails.m_eResult = EResult.k_EResultOK;
            pDetails.m_rgchTitle = item.Title;
            pDetails.m_rgchDescription = item.Description;
            pDetails.m_rgchTags = string.Join(",", item.Tags);
            pDetails.m_unVotesUp = item.VotesUp;
            pDetails.m_unVotesDown = item.VotesDown;
            return true;
        }

        public static bool ReleaseQueryUGCRequest(UGCQueryHandle_t handle)
        {
            return Queries.Remove(handle.m_UGCQueryHandle);
        }

        public static SteamAPICall_t SubscribeItem(PublishedFileId_t nPublishedFileID)
        {
            // Only the flag in item.json changes, while Steam also downloads and installs an item
            // once it is subscribed; here that takes a separate DownloadItem call.
            return CallResult<RemoteStorageSubscribePublishedFileResult_t>.Post(new RemoteStorageSubscribePublishedFileResult_t
            {
                m_eResult = SetSubscribed(nPublishedFileID.m_PublishedFileId, true),
                m_nPublishedFileId = nPublishedFileID
            });
        }

        public static SteamAPICall_t UnsubscribeItem(PublishedFileId_t nPublishedFileID)
        {
            return CallResult<RemoteStorageUnsubscribePublishedFileResult_t>.Post(new RemoteStorageUnsubscribePublishedFileResult_t
            {
                m_eResult = SetSubscribed(nPublishedFileID.m_PublishedFileId, false),
                m_nPublishedFileId = nPublishedFileID
            });
        }

        static EResult SetSubscribed(ulong id, bool subscribed)
        {
            var item = Load(id);
            if (item == null)
                return EResult.k_EResultFileNotFound;
            item.Subscribed = subscribed;
            Save(id, item);
            return EResult.k_EResultOK;
        }

        // The local user's vote replaces their earlier one on the item.
        public static SteamAPICall_t SetUserItemVote(PublishedFileId_t nPublishedFileID, bool bVoteUp)
        {
            var id = nPublishedFileID.m_PublishedFileId;
            var item = Load(id);
            var result = EResult.k_EResultFileNotFound;
            if (item != null)
            {
                if (item.UserVote == 1)
                    item.VotesUp--;
                if (item.UserVote == -1)
                    item.VotesDown--;
                item.UserVote = bVoteUp ? 1 : -1;
                if (bVoteUp)
                    item.VotesUp++;
                else
                    item.VotesDown++;
                Save(id, item);
                result = EResult.k_EResultOK;
            }
            return CallResult<SetUserItemVoteResult_t>.Post(new SetUserItemVoteResult_t
            {
                m_nPublishedFileId = nPublishedFileID,
                m_eResult = result,
                m_bVoteUp = bVoteUp
            });
        }

        // The local user's vote on the item, as SetUserItemVote keeps it.
        public static SteamAPICall_t GetUserItemVote(PublishedFileId_t nPublishedFileID)
        {
            var item = Load(nPublishedFileID.m_PublishedFileId);
            return CallResult<GetUserItemVoteResult_t>.Post(new GetUserItemVoteResult_t
            {
                m_nPublishedFileId = nPublishedFileID,
                m_eResult = item == null ? EResult.k_EResultFileNotFound : EResult.k_EResultOK,
                m_bVotedUp = item != null && item.UserVote == 1,
                m_bVotedDown = item != null && item.UserVote == -1
            });
        }

        // Copies the item's content to its install folder; DownloadItemResult_t and ItemInstalled_t follow.
        public static bool DownloadItem(PublishedFileId_t nPublishedFileID, bool bHighPriority)
        {
            // bHighPriority is ignored.
            var id = nPublishedFileID.m_PublishedFileId;
            if (Load(id) == null)
                return false;
            var content = Path.Combine(ItemFolder(id), "content");
            if (Directory.Exists(content))
                CopyFolder(content, InstallFolder(id));
            else
                Directory.CreateDirectory(InstallFolder(id));
            var appId = SteamUtils.GetAppID();
            Callback<DownloadItemResult_t>.Post(new DownloadItemResult_t
            {
                m_unAppID = appId,
                m_nPublishedFileId = nPublishedFileID,
                m_eResult = EResult.k_EResultOK
            });
            Callback<ItemInstalled_t>.Post(new ItemInstalled_t { m_unAppID = appId, m_nPublishedFileId = nPublishedFileID });
            return true;
        }

        public static bool GetItemInstallInfo(PublishedFileId_t nPublishedFileID, out ulong punSizeOnDisk, out string pchFolder, uint cchFolderSize,
            out uint punTimeStamp)
        {
            // cchFolderSize is ignored, so pchFolder is never cut to that length as Steam's is.
            var folder = InstallFolder(nPublishedFileID.m_PublishedFileId);
            punSizeOnDisk = 0;
            pchFolder = null;
            punTimeStamp = 0;
            if (!Directory.Exists(folder))
                return false;
            punSizeOnDisk = (ulong)new DirectoryInfo(folder).GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
            pchFolder = folder;
            punTimeStamp = (uint)(Directory.GetLastWriteTimeUtc(folder) - new DateTime(1970, 1, 1)).TotalSeconds;
            return true;
        }
    }
}
