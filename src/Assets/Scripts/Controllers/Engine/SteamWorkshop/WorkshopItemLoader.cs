/*
 * Wraps the Steamworks UGC requests for a user's actions on items and routes their results to the
 * static WorkshopContentController. Subscribe, unsubscribe and vote use call results, and each
 * field handles only the answer to the latest call set on it. Download completion and installation
 * are global callbacks that fire for any item. A successful subscribe starts a download and
 * reloads the lists, a successful unsubscribe reloads them, and a vote reports only a failure.
 */
using Steamworks;
using UnityEngine;

namespace Assets.Scripts.Controllers.Engine.SteamWorkshop
{
    /// <summary>
    /// Downloads, subscribes, unsubscribes and votes. A subscribed item is downloaded, and the lists
    /// are loaded again after a subscription changes; a finished download or install reaches
    /// WorkshopContentController, and so does a vote that failed.
    /// </summary>
    public class WorkshopItemLoader
    {
        private readonly CallResult<RemoteStorageSubscribePublishedFileResult_t> _subscribeResult;
        private readonly CallResult<RemoteStorageUnsubscribePublishedFileResult_t> _unsubscribeResult;
        /// <summary>
        /// One field serves both vote directions, so a second vote sent before the first answers
        /// takes the first one's place.
        /// </summary>
        private readonly CallResult<SetUserItemVoteResult_t> _voteResult;
        // The callbacks are held in fields so that their handlers stay registered.
        private readonly Callback<DownloadItemResult_t> _downloadItemResult;
        private readonly Callback<ItemInstalled_t> _itemInstalled;

        public WorkshopItemLoader()
        {
            _subscribeResult = CallResult<RemoteStorageSubscribePublishedFileResult_t>.Create(OnSubscribeItem);
            _unsubscribeResult = CallResult<RemoteStorageUnsubscribePublishedFileResult_t>.Create(OnUnsubscribeItem);
            _voteResult = CallResult<SetUserItemVoteResult_t>.Create(OnVoteItem);
            _downloadItemResult = Callback<DownloadItemResult_t>.Create(OnDownloadItem);
            _itemInstalled = Callback<ItemInstalled_t>.Create(OnItemInstalled);
        }

        public void DownloadItem(PublishedFileId_t publishedFileId)
        {
            // The second argument asks Steam for a high-priority download.
            SteamUGC.DownloadItem(publishedFileId, true);
        }

        public void SubscribeItem(PublishedFileId_t publishedFileId)
        {
            _subscribeResult.Set(SteamUGC.SubscribeItem(publishedFileId));
        }

        public void UnsubscribeItem(PublishedFileId_t publishedFileId)
        {
            _unsubscribeResult.Set(SteamUGC.UnsubscribeItem(publishedFileId));
        }

        public void VoteUp(PublishedFileId_t publishedFileId)
        {
            _voteResult.Set(SteamUGC.SetUserItemVote(publishedFileId, true));
        }

        public void VoteDown(PublishedFileId_t publishedFileId)
        {
            _voteResult.Set(SteamUGC.SetUserItemVote(publishedFileId, false));
        }

        private void OnSubscribeItem(RemoteStorageSubscribePublishedFileResult_t result, bool ioFailure)
        {
            if (ioFailure || result.m_eResult != EResult.k_EResultOK)
            {
                Debug.Log("Workshop item " + result.m_nPublishedFileId + " not subscribed: " + result.m_eResult);
                return;
            }
            // The download is requested as soon as the subscription succeeds, alongside the reload
            // that puts the item in the subscribed list.
            DownloadItem(result.m_nPublishedFileId);
            WorkshopContentController.LoadWorkshopUGC();
        }

        private void OnUnsubscribeItem(RemoteStorageUnsubscribePublishedFileResult_t result, bool ioFailure)
        {
            if (ioFailure || result.m_eResult != EResult.k_EResultOK)
            {
                Debug.Log("Workshop item " + result.m_nPublishedFileId + " not unsubscribed: " + result.m_eResult);
                return;
            }
            // The reload drops the item from the subscribed list.
            WorkshopContentController.LoadWorkshopUGC();
        }

        private void OnVoteItem(SetUserItemVoteResult_t result, bool ioFailure)
        {
            if (ioFailure || result.m_eResult != EResult.k_EResultOK)
            {
                Debug.Log("Workshop item " + result.m_nPublishedFileId + " vote failed: " + result.m_eResult);
                // Only failures are passed on; a successful vote does nothing here.
                WorkshopContentController.OnErrorVote(result.m_nPublishedFileId);
            }
        }

        private void OnDownloadItem(DownloadItemResult_t result)
        {
            // Failed downloads are dropped without a log entry.
            if (result.m_eResult == EResult.k_EResultOK)
                WorkshopContentController.OnDownloadItem(result.m_nPublishedFileId);
        }

        private void OnItemInstalled(ItemInstalled_t result)
        {
            // The install event carries no result code, so every one is passed on.
            WorkshopContentController.OnInstallItem(result.m_nPublishedFileId);
        }
    }
}
