/*
 * Builds a Twitch settings pop-up from a bundled prefab and keeps its NGUI toggles and text inputs
 * in step with stored game options. InitChilds finds the prefab's children by name, creates two
 * menus under one container and sets localized texts. It then calls InitTwitchSettingsChild, which
 * binds the widgets and attaches handlers that send every user edit to TwitchConfigInputField.
 * Each OnShow copies the values held by GameOptionsController into both the widgets and
 * TwitchConfigInputField's static members, and takes input focus away from other menus. OnHide
 * gives that focus back to the title screen's options menu.
 */
using App.View;
using App.View.Screens;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.View.Menu;
using UnityEngine;

namespace Assets.Scripts.View.Windows {
    public class TwitchConfigPopUp : ScreenComponent {
        private TKText titleText;
        private TKText titleShadowText;
        private TKText messageText;
        private TwitchConfigMenu menu;
        private TwitchEventDurationMenu twitchEventDurationMenu;
        private GameObject _twitchSettingsScreen;
        private UIToggle _enableTwitchToggle;
        private UIToggle _enableOfflineModeToggle;
        private UIToggle _enableServerModeToggle;
        private UIInput _oAuthInput;
        private UIButton _oAuthButton;
        private UIInput _twitchNameInput;
        private UIToggle _twitchOnTopToggle;
        private UIToggle _announceEventsToggle;
        private NGUITextLabel _enableToggleLabel;
        private NGUITextLabel _offlineToggleLabel;
        private NGUITextLabel _oAuthLabel;
        private NGUITextLabel _oAuthInputLabel;
        private NGUITextLabel _oAuthButtonLabel;
        private NGUITextLabel _twitchNameInputLabel;
        private NGUITextLabel _twitchNameLabel;
        private NGUITextLabel _twitchOnTopLabel;
        private NGUITextLabel _writeInChatLabel;
        private NGUITextLabel _announceLabel;
        private UIButton _connectButton;
        private UIButton _disconnectButton;
        private NGUITextLabel _twitchStatusLabel;
        private TKText helpText;
        public TwitchConfigPopUp() : base("", 50) {
        }

        public override void PreInit() {
            // The name lookups in InitChilds and InitTwitchSettingsChild search _clip for object
            // names that come from this prefab, so renaming an object in the prefab breaks those
            // lookups.
            SetBundlPrefab("windows", "PopUpWindowTwitch");
        }

        protected override void InitChilds() {
            // Every child is located by its exact name.
            GameObject messageContainer = GOManager.GetChildByName(_clip, "MessageContainer");

            GameObject titleObject = GOManager.GetChildByName(messageContainer, "MessageTitleText");
            titleText = new TKText(GOManager.GetChildByName(titleObject, "Label"));
            titleShadowText = new TKText(GOManager.GetChildByName(titleObject, "LabelShadow"));

            GameObject messageTextObject = GOManager.GetChildByName(messageContainer, "MessageText");
            messageText = new TKText(GOManager.GetChildByName(messageTextObject, "Label"));

            helpText = new TKText(GOManager.GetChildByName(_clip, "TextMesh"));

            GameObject menuContainer = GOManager.GetChildByName(_clip, "MenuContainer");

            // Both menus are initialised and attached under the same MenuContainer, so moving that
            // container moves both menus.
            menu = new TwitchConfigMenu();
            menu.Init();
            menu.SetParent(menuContainer);

            twitchEventDurationMenu = new TwitchEventDurationMenu();
            twitchEventDurationMenu.Init();
            twitchEventDurationMenu.SetParent(menuContainer);

            // Moves the container 10 units below its current world-space y, after both menus have
            // been attached to it.
            GOManager.SetY(menuContainer, menuContainer.transform.position.y - 10);

            SetTitleText();
            SetHelpText();
            // This must run during initialisation because ReadDataFromGameOptions, called from
            // OnShow, writes to the widget fields that this method assigns.
            InitTwitchSettingsChild();
        }

        protected override void DestructChilds() {
        }

        public override void OnCompleteShow() {
        }

        protected override void OnShow() {
            menu.Show();
            // Selection is made after Show, so the first active entry is picked from the menu as
            // it is displayed.
            menu.SelectFirstActive();
            twitchEventDurationMenu.Show();
            // Reloads the stored options each time the pop-up opens, replacing whatever the
            // widgets held before.
            ReadDataFromGameOptions();
            // Clears the menu input context while the pop-up is open and turns mouse control on.
            MenuInputManager.Instance.SetMenuContext(null);
            
            MenuInputManager.Instance.mouseControl = true;
        }

        protected override void OnHide() {
            menu.Hide();
            twitchEventDurationMenu.Hide();
            // Input context always goes back to TitleScrn.optionsMenu, whatever screen opened the
            // pop-up.
            MenuInputManager.Instance.SetMenuContext(TitleScrn.optionsMenu);
        }

        private void SetTitleText() {
            string title = Lang.Transl("Twitch config").ToUpper();
            titleText.SetText(title);
            titleShadowText.SetText(title);
        }

        private void SetMessageText() {
            string message = Lang.Transl("Do You Really Want To Quit Game? Current Progress Will Be Lost").ToUpper();
            messageText.SetText(message);
        }

        /// <summary>
        /// Only calls Hide; restoring the options-menu input context happens in OnHide.
        /// </summary>
        public void HideAndReturnToTitleScreen() {
            Hide();
        }

        public void ReadDataFromGameOptions() {
            // Each chained assignment stores the option value in the TwitchConfigInputField member
            // first, then gives the same value to the widget, so both hold matching state. The
            // server-mode toggle reads IsTwitchExpandedMode, and the OAuth and nickname inputs
            // read plain properties rather than Is... methods.
            _enableTwitchToggle.value = TwitchConfigInputField.TwitchEnable = GameOptionsController.Instance.IsTwitchEnable();
            _enableOfflineModeToggle.value = TwitchConfigInputField.TwitchEnableOfflineMode = GameOptionsController.Instance.IsTwitchOfflineEnable();
            _enableServerModeToggle.value = TwitchConfigInputField.TwitchEnableServerMode = GameOptionsController.Instance.IsTwitchExpandedMode();
            _oAuthInput.value = TwitchConfigInputField.TwitchOAuth = GameOptionsController.Instance.TwitchOauth;
            _twitchNameInput.value = TwitchConfigInputField.TwitchNickname = GameOptionsController.Instance.TwitchNickName;
            _twitchOnTopToggle.value = TwitchConfigInputField.TwitchPanelTop = GameOptionsController.Instance.IsTwitchPositionTopEnable();
            _announceEventsToggle.value = TwitchConfigInputField.TwitchChatEnable = GameOptionsController.Instance.IsTwitchChatEnable();
        }

        public void SetHelpText() {
            helpText.SetText(Lang.Transl("TwitchIntegration").ToUpper());
        }

        private void InitTwitchSettingsChild() {
            // The widgets sit five levels down: TwitchSettingsScreen, Camera, BoardPanel,
            // ObjectPanel. StatusPanel is found, but no reference to it is kept.
            _twitchSettingsScreen = GOManager.GetChildByName(_clip, "TwitchSettingsScreen");

            GameObject cameraObject = GOManager.GetChildByName(_twitchSettingsScreen, "Camera");
            
            GameObject board = GOManager.GetChildByName(cameraObject, "BoardPanel");

            GameObject statusPanel = GOManager.GetChildByName(board, "StatusPanel");
            
            GameObject itemPanel = GOManager.GetChildByName(board, "ObjectPanel");

            // GetComponent returns null if the named object has no such component, and the label
            // setup below then fails when it reads .gameObject from that reference.
            _enableTwitchToggle = GOManager.GetChildByName(itemPanel, "EnableToggle").GetComponent<UIToggle>();
            _enableOfflineModeToggle = GOManager.GetChildByName(itemPanel, "OfflineModeToggle").GetComponent<UIToggle>();
            _enableServerModeToggle = GOManager.GetChildByName(itemPanel, "ServerModeToggle").GetComponent<UIToggle>();

            _oAuthInput = GOManager.GetChildByName(itemPanel, "OAuthInput").GetComponent<UIInput>();
            _oAuthButton = GOManager.GetChildByName(itemPanel, "OAuthButton").GetComponent<UIButton>();

            _twitchNameInput = GOManager.GetChildByName(itemPanel, "TwitchNameInput").GetComponent<UIInput>();
            _twitchOnTopToggle = GOManager.GetChildByName(itemPanel, "TwitchOnTopToggle").GetComponent<UIToggle>();
            _announceEventsToggle = GOManager.GetChildByName(itemPanel, "AnnounceEventsToggle").GetComponent<UIToggle>();

            // Each toggle, input and the OAuth button holds its caption in a child named "Label".
            // The other three labels are direct children of ObjectPanel. Every caption is
            // translated through Lang.Transl and then upper-cased.
            _enableToggleLabel = new NGUITextLabel(GOManager.GetChildByName(_enableTwitchToggle.gameObject, "Label"));
            _enableToggleLabel.SetText(Lang.Transl("enable").ToUpper());

            _offlineToggleLabel = new NGUITextLabel(GOManager.GetChildByName(_enableOfflineModeToggle.gameObject, "Label"));
            _offlineToggleLabel.SetText(Lang.Transl("offline mode").ToUpper());

            _oAuthLabel = new NGUITextLabel(GOManager.GetChildByName(itemPanel, "OAuthLabel"));
            _oAuthLabel.SetText(Lang.Transl("oauth").ToUpper());

            _oAuthInputLabel = new NGUITextLabel(GOManager.GetChildByName(_oAuthInput.gameObject, "Label"));
            // Both text inputs use the same translated placeholder key.
            _oAuthInputLabel.SetText(Lang.Transl("enter text here...").ToUpper());

            _oAuthButtonLabel = new NGUITextLabel(GOManager.GetChildByName(_oAuthButton.gameObject, "Label"));
            _oAuthButtonLabel.SetText(Lang.Transl("get oauth").ToUpper());

            _twitchNameInputLabel = new NGUITextLabel(GOManager.GetChildByName(_twitchNameInput.gameObject, "Label"));
            _twitchNameInputLabel.SetText(Lang.Transl("enter text here...").ToUpper());

            _twitchNameLabel = new NGUITextLabel(GOManager.GetChildByName(itemPanel, "TwitchNameLabel"));
            _twitchNameLabel.SetText(Lang.Transl("twitch user name").ToUpper());

            _twitchOnTopLabel = new NGUITextLabel(GOManager.GetChildByName(_twitchOnTopToggle.gameObject, "Label"));
            _twitchOnTopLabel.SetText(Lang.Transl("twitch on top").ToUpper());

            _writeInChatLabel = new NGUITextLabel(GOManager.GetChildByName(itemPanel, "WriteInChatLabel"));
            _writeInChatLabel.SetText(Lang.Transl("write in chat").ToUpper());

            _announceLabel = new NGUITextLabel(GOManager.GetChildByName(_announceEventsToggle.gameObject, "Label"));
            _announceLabel.SetText(Lang.Transl("announce events in twitch chat").ToUpper());

            // A handler is added only while onChange is empty. Running this method again therefore
            // never stacks duplicate handlers, but a handler already set on the prefab would also
            // stop this one from being added.
            if (_enableTwitchToggle.onChange.Count == 0) {
                EventDelegate.Add(_enableTwitchToggle.onChange, delegate() {
                    // The delegate reads the toggle's value when the event fires, not when it is
                    // registered, so the current state is always forwarded.
                    TwitchConfigInputField.UpdateEnableTwitch(_enableTwitchToggle.value);
                });
            }

            if (_enableOfflineModeToggle.onChange.Count == 0) {
                EventDelegate.Add(_enableOfflineModeToggle.onChange, delegate () {
                    TwitchConfigInputField.UpdateEnableTwitchOfflineMode(_enableOfflineModeToggle.value);
                });
            }

            // The server-mode toggle updates TwitchConfigInputField.UpdateEnableTwitchServerMode,
            // which pairs with the TwitchEnableServerMode member set in ReadDataFromGameOptions.
            if (_enableServerModeToggle.onChange.Count == 0) {
                EventDelegate.Add(_enableServerModeToggle.onChange, delegate () {
                    TwitchConfigInputField.UpdateEnableTwitchServerMode(_enableServerModeToggle.value);
                });
            }

            if (_announceEventsToggle.onChange.Count == 0) {
                EventDelegate.Add(_announceEventsToggle.onChange, delegate () {
                    TwitchConfigInputField.UpdateEnableTwitchChat(_announceEventsToggle.value);
                });
            }

            if (_twitchOnTopToggle.onChange.Count == 0) {
                EventDelegate.Add(_twitchOnTopToggle.onChange, delegate () {
                    TwitchConfigInputField.UpdateTwitchPanelTop(_twitchOnTopToggle.value);
                });
            }

            // Each change sends the whole current text of the input to the update method, not only
            // the edited characters.
            if (_oAuthInput.onChange.Count == 0) {
                EventDelegate.Add(_oAuthInput.onChange, delegate () {
                    TwitchConfigInputField.UpdateInputOauth(_oAuthInput.value);
                });
            }

            if (_twitchNameInput.onChange.Count == 0) {
                EventDelegate.Add(_twitchNameInput.onChange, delegate () {
                    TwitchConfigInputField.UpdateInputNickname(_twitchNameInput.value);
                });
            }

            if (_oAuthButton.onClick.Count == 0) {
                // The OAuth button takes the method group directly, with no wrapper, under the
                // same rule of adding a handler only when onClick is empty.
                EventDelegate.Add(_oAuthButton.onClick, TwitchConfigInputField.OpenGetOauthURL);
            }
        }
    }
}
