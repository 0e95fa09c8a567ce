/*
 * WarningItem wraps one warning-message clip. The constructor looks up the clip's children by
 * name, and SetMessage turns a message id into label text, a severity and, for some ids, a fix
 * action. Severity picks which sign is shown and tints the vignette cyan or red, and the fix
 * action is registered with the warning window as a button handler. Each fix action spawns or
 * destroys workshop items, then clears every warning and reruns the warning window's full check,
 * so the item whose button was pressed is itself thrown away and rebuilt. Destruct only drops
 * references, and destroying the clip is left to the caller.
 */
using System;
using System.Linq;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.SceneObjects;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

namespace Assets.Scripts.Workshop.Windows
{
    public class WarningItem {
        private GameObject _clip;
        private GameObject _warningSign;
        private GameObject _criticalSign;
        private UILabel _label;
        private UISprite _vignette;
        private GameObject _fixButton;

        /// <summary>
        /// Stays Warning until SetMessageType runs; every id handled by SetMessage sets it
        /// explicitly.
        /// </summary>
        private TypeMessageE _messageType = TypeMessageE.Warning;

        public enum TypeMessageE {
            Critical,
            Warning
        }

        /// <summary>
        /// The clip must have children named Text, WarningSign, CriticalSign, FixButton and
        /// Vignette, with a UILabel on Text and a UISprite on Vignette.
        /// </summary>
        public WarningItem(GameObject clip) {
            _clip = clip;
            _label = GOManager.GetChildByName(_clip, "Text").GetComponent<UILabel>();
            _warningSign = GOManager.GetChildByName(_clip, "WarningSign");
            _criticalSign = GOManager.GetChildByName(_clip, "CriticalSign");
            _fixButton = GOManager.GetChildByName(_clip, "FixButton");
            _vignette = GOManager.GetChildByName(_clip, "Vignette").GetComponent<UISprite>();
        }

        /// <summary>
        /// No has no case in SetMessage, so passing it leaves the label, signs and fix button as
        /// they were.
        /// </summary>
        public enum MessageTidE {
            No,
            TooManyPeopleSpawners,
            VeryFewPeopleSpawners,
            TheNumberOfNodes,
            NoPhone,
            VeryFewSpawnerPhones,
            NeedAddSpawnerPlayer,
            TooManySpawnersPlayer,
            PlayerCantHaveTracks,
            TrackWithSameName
        }

        /// <summary>
        /// The text is set before the severity, and SetLabelMessage also resizes the vignette to
        /// the new text. Only ids with a known remedy call SetFixAction; for the rest the fix
        /// button keeps the state the prefab gives it.
        /// </summary>
        public void SetMessage(MessageTidE tid) {
            switch (tid) {
                case MessageTidE.TooManyPeopleSpawners:
                    SetLabelMessage("Too many people spawners (Max=100)");
                    SetMessageType(TypeMessageE.Critical);
                    SetFixAction(ClearPeopleAction);
                    break;
                case MessageTidE.VeryFewPeopleSpawners:
                    SetLabelMessage("Very few people spawners (need 1 or more)");
                    SetMessageType(TypeMessageE.Critical);
                    SetFixAction(AddHumanSpawner);
                    break;
                // This is a warning only and has no automatic fix.
                case MessageTidE.TheNumberOfNodes:
                    SetLabelMessage("Very few nodes spawners (The number of nodes should be greater than the number of people)");
                    SetMessageType(TypeMessageE.Warning);
                    break;
                case MessageTidE.NoPhone:
                    SetLabelMessage("No phone node (need 1 or more)");
                    SetMessageType(TypeMessageE.Critical);
                    SetFixAction(AddPhoneAction);
                    break;
                case MessageTidE.VeryFewSpawnerPhones:
                    SetLabelMessage("It is recommended to have more then one phone");
                    SetMessageType(TypeMessageE.Warning);
                    break;
                case MessageTidE.NeedAddSpawnerPlayer:
                    SetLabelMessage("Need add spawner Player");
                    SetMessageType(TypeMessageE.Critical);
                    SetFixAction(AddPlayerAction);
                    break;
                case MessageTidE.TooManySpawnersPlayer:
                    SetLabelMessage("Too many spawners Player (Max=1)");
                    SetMessageType(TypeMessageE.Critical);
                    SetFixAction(ClearPlayersAction);
                    break;
                case MessageTidE.PlayerCantHaveTracks:
                    SetLabelMessage("Player can't have tracks");
                    SetMessageType(TypeMessageE.Critical);
                    break;
                case MessageTidE.TrackWithSameName:
                    SetLabelMessage("Track with the same name already exists");
                    SetMessageType(TypeMessageE.Critical);
                    break;
            }
        }

        /// <summary>
        /// Takes the first Crowd tool with an NPC spawner component, spawns it and moves each
        /// spawned item to x=320, y=200 while keeping its z. Phones go to y=160 and players to
        /// y=180, so the spawned items do not overlap. If no tool matches, nothing is spawned but
        /// the warnings are still rebuilt.
        /// </summary>
        private void AddHumanSpawner() {
            var itemSpawn = WindowsController.Instance.ToolSelectorWindow.GetFilteredItems(WorkshopSelectorObject.TypeGroupE.Crowd).FirstOrDefault(e => e.SpawnerNpcComp != null);
            if (itemSpawn != null) {
                var items = itemSpawn.SpawnItem(false);
                items.ForEach(e => {
                    e.Clip.transform.position = new UnityEngine.Vector3(320, 200, e.Clip.transform.position.z);
                    e.GetData().UpdateSpawnerData();
                });
            }
            // Rebuilding the list destroys this item's own clip, so nothing on this item may be
            // used after these two calls.
            WindowsController.ClearAllWarningMessages();
            WindowsController.Instance.WarningWindow.CheckCountItemsFromStart();
        }

        private void AddPhoneAction() {
            var itemSpawn = WindowsController.Instance.ToolSelectorWindow.GetFilteredItems(WorkshopSelectorObject.TypeGroupE.Equipment).FirstOrDefault(e =>
                e.SpawnerObjComp != null && e.SpawnerObjComp.AiType == UObjectBase.ObjectAiTypeE.Telephone);
            if (itemSpawn != null) {
                var items = itemSpawn.SpawnItem(false);
                items.ForEach(e => {
                    e.Clip.transform.position = new UnityEngine.Vector3(320, 160, e.Clip.transform.position.z);
                    e.GetData().UpdateSpawnerData();
                });
            }
            WindowsController.ClearAllWarningMessages();
            WindowsController.Instance.WarningWindow.CheckCountItemsFromStart();
        }

        /// <summary>
        /// Counts people as SpawnCycles times the number of paths for each non-player NPC spawner.
        /// While the total is above 100, it destroys the first spawner and calls itself, reading
        /// GetItemsList again. Example: spawners of 3×20=60 and 2×30=60 give 120, so the first is
        /// destroyed and the remaining 60 ends the recursion and rebuilds the warnings. With an
        /// empty item list it returns at once and the warnings are not rebuilt.
        /// </summary>
        private void ClearPeopleAction() {
            if (WorkshopController.GetItemsList().Count <= 0) return;
            var items = WorkshopController.GetItemsList().Where(e => e.GetData().ItemType == ScrollItemBase.ItemTypeE.NpcSpawnerItem && !(e.GetData().NpcSpawnerRef.NpcAiType == NpcAiController.NpcAiTypeE.Player)).ToList();
            int peopleCount = 0;
            items.ForEach(e => {
                peopleCount += e.GetData().NpcSpawnerRef.SpawnCycles * e.GetData().NpcSpawnerRef.Pathes.Length;
            });
            if (peopleCount > 100) {
                WorkshopController.DestroyItem(items.First());
                ClearPeopleAction();
            } else {
                WindowsController.ClearAllWarningMessages();
                WindowsController.Instance.WarningWindow.CheckCountItemsFromStart();
            }
        }

        /// <summary>
        /// Keeps the first player spawner in list order and destroys the others. For example, with
        /// three player spawners, the second and third are destroyed. An empty item list returns
        /// without rebuilding the warnings.
        /// </summary>
        private void ClearPlayersAction() {
            if (WorkshopController.GetItemsList().Count <= 0) return;
            var items = WorkshopController.GetItemsList().Where(e => e.GetData().ItemType == ScrollItemBase.ItemTypeE.NpcSpawnerItem && e.GetData().NpcSpawnerRef.NpcAiType == NpcAiController.NpcAiTypeE.Player).ToList();
            if (items.Count > 1) {
                items.Remove(items[0]);
                items.ForEach(WorkshopController.DestroyItem);
            }
            WindowsController.ClearAllWarningMessages();
            WindowsController.Instance.WarningWindow.CheckCountItemsFromStart();
        }

        /// <summary>
        /// Takes the first Special tool whose NPC spawner has the Player AI type, and places it at
        /// y=180.
        /// </summary>
        private void AddPlayerAction() {
            var itemSpawn = WindowsController.Instance.ToolSelectorWindow.GetFilteredItems(WorkshopSelectorObject.TypeGroupE.Special).FirstOrDefault(e =>
                e.SpawnerNpcComp != null && e.SpawnerNpcComp.NpcAiType == NpcAiController.NpcAiTypeE.Player);
            if (itemSpawn != null) {
                var items = itemSpawn.SpawnItem(false);
                items.ForEach(e => {
                    e.Clip.transform.position = new UnityEngine.Vector3(320, 180, e.Clip.transform.position.z);
                    e.GetData().UpdateSpawnerData();
                });
            }
            WindowsController.ClearAllWarningMessages();
            WindowsController.Instance.WarningWindow.CheckCountItemsFromStart();
        }

        /// <summary>
        /// A null action hides the button. Otherwise the button is shown and registered as one of
        /// the warning window's buttons; the ButtonBase that AddButton returns is not kept here.
        /// </summary>
        public void SetFixAction(Action act) {
            if (act != null) {
                _fixButton.SetActive(true);
                WindowsController.Instance.WarningWindow.AddFixButton(_fixButton.GetComponent<UIButton>(), act);
            } else {
                _fixButton.SetActive(false);
            }
        }

        public TypeMessageE GetMessageType() {
            return _messageType;
        }

        /// <summary>
        /// Exactly one of the two signs stays active, matching the type.
        /// </summary>
        private void SetMessageType(TypeMessageE type) {
            _messageType = type;
            _warningSign.gameObject.SetActive(type == TypeMessageE.Warning);
            _criticalSign.gameObject.SetActive(type == TypeMessageE.Critical);
            if (type == TypeMessageE.Warning) {
                _vignette.color = UnityEngine.Color.cyan;
            } else {
                _vignette.color = UnityEngine.Color.red;
            }
        }

        public GameObject GetClip() {
            return _clip;
        }

        public UILabel GetLabel() {
            return _label;
        }

        /// <summary>
        /// The vignette keeps its width, and its height follows the label height plus 4 pixels.
        /// </summary>
        public void SetLabelMessage(string message) {
            _label.text = message;
            _vignette.SetDimensions(_vignette.width, _label.height + 4);
        }

        /// <summary>
        /// Only clears references and does not destroy the clip; WarningWindow.ClearAllMessages
        /// destroys the clip before calling this.
        /// </summary>
        public void Destruct() {
            _clip = null;
            _criticalSign = null;
            _warningSign = null;
            _label = null;
            _fixButton = null;
            _vignette = null;
        }
    }
}
