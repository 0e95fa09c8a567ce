/*
 * Drives the Steamworks UGC calls that publish an item. CreateAndUpdateItem stores the content and
 * metadata, then requests a new community item. When that result arrives, OnCreateItem records the
 * new id, runs the create action and starts the update with the stored values. UpdateExistedItem
 * fills one update handle and submits it, and OnSubmitItemUpdate runs the update action on
 * success. A failure at either step is logged and ends the chain without running any action. The
 * actions must be registered before the results arrive.
 */
using System;
using Steamworks;
using UnityEngine;

namespace Assets.Scripts.Controllers.Engine.SteamWorkshop
{
    /// <summary>
    /// Publishes a level: creates a Workshop item, then uploads its content folder, title,
    /// description and tags; an existing item is updated the same way. The create action runs once
    /// the item exists (GetPublishedFileId gives its id), the update action once the upload is done.
    /// </summary>
    public class WorkshopItemCreator
    {
        /// <summary>
        /// Each CallResult handles the answer to the call last given to its Set. A second call made
        /// before the first answers replaces the pending one.
        /// </summary>
        private readonly CallResult<CreateItemResult_t> _createItemResult;
        private readonly CallResult<SubmitItemUpdateResult_t> _submitItemUpdateResult;
        private PublishedFileId_t _publishedFileId;
        private string _path;
        private string[] _tags;
        private string _title;
        private string _description;
        private Action _onCreateItem;
        private Action _onUpdateItem;

        public WorkshopItemCreator()
        {
            _createItemResult = CallResult<CreateItemResult_t>.Create(OnCreateItem);
            _submitItemUpdateResult = CallResult<SubmitItemUpdateResult_t>.Create(OnSubmitItemUpdate);
        }

        public void CreateAndUpdateItem(string path, string[] tags, string title, string description)
        {
            // These values are kept until the create result arrives, because the update that
            // follows needs them.
            _path = path;
            _tags = tags;
            _title = title;
            _description = description;
            _createItemResult.Set(SteamUGC.CreateItem(SteamUtils.GetAppID(), EWorkshopFileType.k_EWorkshopFileTypeCommunity));
        }

        public void OnCreateItemAction(Action act)
        {
            _onCreateItem = act;
        }

        public void OnUpdateItemAction(Action act)
        {
            _onUpdateItem = act;
        }

        /// <summary>
        /// This stays at its default until a create succeeds or UpdateExistedItem is called.
        /// </summary>
        public PublishedFileId_t GetPublishedFileId()
        {
            return _publishedFileId;
        }

        /// <summary>
        /// Uploads path (the level's folder), title, description and tags to the item.
        /// </summary>
        public void UpdateExistedItem(PublishedFileId_t publishedFileId, string path, string[] tags, string title, string description)
        {
            // The id is stored so that GetPublishedFileId also reports it for updates of existing
            // items.
            _publishedFileId = publishedFileId;
            var handle = SteamUGC.StartItemUpdate(SteamUtils.GetAppID(), publishedFileId);
            SteamUGC.SetItemTitle(handle, title);
            SteamUGC.SetItemDescription(handle, description);
            SteamUGC.SetItemTags(handle, tags);
            SteamUGC.SetItemContent(handle, path);
            // Passing null submits the update without a change note.
            _submitItemUpdateResult.Set(SteamUGC.SubmitItemUpdate(handle, null));
        }

        private void OnCreateItem(CreateItemResult_t result, bool ioFailure)
        {
            if (ioFailure || result.m_eResult != EResult.k_EResultOK)
            {
                Debug.Log("Workshop item not created: " + result.m_eResult);
                return;
            }
            // The id is stored before the create action runs, so the action can read it through
            // GetPublishedFileId.
            _publishedFileId = result.m_nPublishedFileId;
            if (_onCreateItem != null)
                _onCreateItem();
            // The upload starts only after the create action has returned.
            UpdateExistedItem(_publishedFileId, _path, _tags, _title, _description);
        }

        private void OnSubmitItemUpdate(SubmitItemUpdateResult_t result, bool ioFailure)
        {
            if (ioFailure || result.m_eResult != EResult.k_EResultOK)
            {
                Debug.Log("Workshop item " + result.m_nPublishedFileId + " not updated: " + result.m_eResult);
                return;
            }
            if (_onUpdateItem != null)
                _onUpdateItem();
        }
    }
}
