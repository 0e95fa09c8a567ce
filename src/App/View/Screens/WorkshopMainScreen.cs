using System.Collections.Generic;
using App.Core.ButtonsManager;
using App.View.Interface;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Engine.SteamWorkshop;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Core.TaskManager;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.LevelManagement;
using Steamworks;

namespace App.View.Screens
{
    /// <summary>
    /// The Workshop main screen: the list buttons (top rated, latest, subscribed, featured), one row
    /// per item of the shown list, and the actions on the chosen item (edit, play, subscribe or
    /// unsubscribe, vote up or down, its legal agreement page), New level and Back. Showing it loads
    /// the lists; the server shadow stays up until they answer. While it shows, the rows and the
    /// chosen item's texts follow the lists every frame, as subscriptions and downloads change them.
    /// </summary>
    public class WorkshopMainScreen : MenuContext
    {
        private enum ListE
        {
            TopRated,
            Latest,
            Subscribed,
            Featured
        }

        private static readonly string[] ListNames = { "Top rated", "Latest", "Subscribed", "Featured" };
        private const int ItemRows = 10;

        private ListE _list;
        private List<WorkshopItem> _items = new List<WorkshopItem>();
        private PublishedFileId_t _chosenId;
        private TKText _title;
        private TKText _info;
        private TKText _description;
        private readonly List<GestureButton> _rows = new List<GestureButton>();
        private readonly List<GestureButton> _itemActions = new List<GestureButton>();
        private GestureButton _editButton;
        private GestureButton _playButton;
        private GestureButton _subscribeButton;

        public override void PreInit()
        {
            SetBundlPrefab("screen", "WorkshopMainScreen");
        }

        protected override void InitChilds()
        {
            base.InitChilds();
            _title = new TKText(GOManager.GetChildByName(_clip, "Title"));
            _info = new TKText(GOManager.GetChildByName(_clip, "Info"));
            _description = new TKText(GOManager.GetChildByName(_clip, "Description"));
        }

        /// <summary>
        /// Button0-3 are the lists, the next ItemRows buttons the item rows, then New level, Edit,
        /// Play, Subscribe, Vote up, Vote down, Legal agreement and Back.
        /// </summary>
        protected override void CreateButtons()
        {
            for (int i = 0; i < ListNames.Length; i++)
            {
                var list = (ListE)i;
                AddButton(ListNames[i], delegate { OnClickList(list); });
            }
            for (int i = 0; i < ItemRows; i++)
            {
                var slot = i;
                _rows.Add(AddButton(string.Empty, delegate { OnClickItem(slot); }));
            }
            AddButton("New level", OnClickNewLevel);
            _editButton = AddButton("Edit", OnClickEdit);
            _playButton = AddButton("Play", OnClickPlay);
            _subscribeButton = AddButton("Subscribe", OnClickSubscribe);
            _itemActions.Add(_subscribeButton);
            _itemActions.Add(AddButton("Vote up", OnClickVoteUp));
            _itemActions.Add(AddButton("Vote down", OnClickVoteDown));
            _itemActions.Add(AddButton("Legal agreement", OnClickLegalAgreement));
            _backButton = AddButton("Back", OnClickBack);
            buttonsCreated = true;
        }

        private GestureButton AddButton(string label, System.Action onClick)
        {
            var button = new GestureButton(_menuButtonsGO[_menuButtons.Count], onClick);
            button.SetLabel(Lang.Transl(label).ToUpper());
            button.SetLabelColors(GuiTextGreen, GuiTextBlue);
            _menuButtons.Add(button);
            return button;
        }

        protected override void OnShow()
        {
            _list = ListE.TopRated;
            _chosenId = new PublishedFileId_t(0);
            FrameCreator.AddNormal(UpdateItems);
            WorkshopContentController.LoadWorkshopUGC(OnLoadComplete);
            UpdateItems();
            MenuInputManager.Instance.SetMenuContext(this);
            SelectFirstActive();
        }

        protected override void OnHide()
        {
            FrameCreator.RemoveNormal(UpdateItems);
        }

        private void OnLoadComplete()
        {
            Shadow.Hide();
        }

        private List<WorkshopItem> GetList()
        {
            switch (_list)
            {
                case ListE.Latest:
                    return WorkshopContentController.GetLatestWorkshopUGCList();
                case ListE.Subscribed:
                    return WorkshopContentController.GetSubscribedWorkshopUGCList();
                case ListE.Featured:
                    return WorkshopContentController.GetFeaturedItemList();
                default:
                    return WorkshopContentController.GetWorkshopUGCList();
            }
        }

        private WorkshopItem GetChosenItem()
        {
            return _items.Find(e => e.publishedFileId == _chosenId);
        }

        /// <summary>
        /// Run every frame while the screen shows, so that replies arriving later show up: the list's
        /// first items on the rows and the chosen item's title, votes, marks and
        /// description; its actions can be used only while it is in the list, Edit and Play only once
        /// it is installed.
        /// </summary>
        private void UpdateItems()
        {
            _items = GetList();
            for (int i = 0; i < _rows.Count; i++)
            {
                _rows[i].SetVisible(i < _items.Count);
                if (i < _items.Count)
                    _rows[i].SetLabel(_items[i].title);
            }
            _title.SetText(Lang.Transl(ListNames[(int)_list]).ToUpper());

            var item = GetChosenItem();
            var info = string.Empty;
            if (item != null)
            {
                info = item.title + "  +" + item.votesUp + " -" + item.votesDown;
                if (item.votedUp)
                    info += "  " + Lang.Transl("Voted up").ToUpper();
                if (item.votedDown)
                    info += "  " + Lang.Transl("Voted down").ToUpper();
                if (item.folder != null)
                    info += "  " + Lang.Transl("Installed").ToUpper();
            }
            _info.SetText(info);
            _description.SetText(item == null ? string.Empty : item.description);

            var subscribed = item != null && WorkshopContentController.GetIfSubscribedItem(item);
            _subscribeButton.SetLabel(Lang.Transl(subscribed ? "Unsubscribe" : "Subscribe").ToUpper());
            _itemActions.ForEach(e => SetActivate(e, item != null));
            SetActivate(_editButton, item != null && item.folder != null);
            SetActivate(_playButton, item != null && item.folder != null);
        }

        private static void SetActivate(GestureButton button, bool active)
        {
            button.SetActivate(active);
            if (active)
                button.SetLabelColors(GuiTextGreen, GuiTextBlue);
            else
                button.SetLabelColors(GuiTextNA, GuiTextNABG);
        }

        private void OnClickList(ListE list)
        {
            _list = list;
            _chosenId = new PublishedFileId_t(0);
        }

        private void OnClickItem(int slot)
        {
            _chosenId = _items[slot].publishedFileId;
        }

        private void OnClickNewLevel()
        {
            WorkshopController.Instance.workshopUGCData = new WorkshopController.WorkshopUGCData { isNew = true };
            LevelManager.LastLoadedData = null;
            OpenWorkshop();
        }

        private void OnClickEdit()
        {
            HandOnChosenItem();
            OpenWorkshop();
        }

        /// <summary>
        /// Opens the chosen item in the editor and starts its play mode once the editor's scene has
        /// started.
        /// </summary>
        private void OnClickPlay()
        {
            HandOnChosenItem();
            OpenWorkshop();
            var executor = new TaskExecutor();
            executor.Pause(1);
            executor.AddInstantTask(new TaskAction(delegate
            {
                executor.Destruct();
                WorkshopLevelLauncher.Instance.PlayLevel();
            }));
        }

        /// <summary>
        /// The editor opens with the level loaded from the chosen item's install folder
        /// (LevelManager.LastLoadedData), and the workshop keeps the item's id.
        /// </summary>
        private void HandOnChosenItem()
        {
            var item = GetChosenItem();
            WorkshopController.Instance.workshopUGCData = new WorkshopController.WorkshopUGCData { publishedFileId = item.publishedFileId };
            WorkshopFileController.Load(item.folder);
        }

        private void OpenWorkshop()
        {
            MenuInputManager.Instance.SetMenuContext(null);
            Hide();
            WorkshopContentController.EditWorkshopLevel();
        }

        private void OnClickSubscribe()
        {
            var item = GetChosenItem();
            if (WorkshopContentController.GetIfSubscribedItem(item))
                WorkshopContentController.UnsubscribeItem(item.publishedFileId);
            else
                WorkshopContentController.SubscribeItem(item.publishedFileId);
        }

        private void OnClickVoteUp()
        {
            WorkshopContentController.UpVoteItem(_chosenId);
        }

        private void OnClickVoteDown()
        {
            WorkshopContentController.DownVoteItem(_chosenId);
        }

        private void OnClickLegalAgreement()
        {
            WorkshopContentController.ShowLegalAgreement(_chosenId);
        }

        private void OnClickBack()
        {
            ShowScreen(ScreenType.TitleScreen, null, true, false, false);
        }
    }
}
