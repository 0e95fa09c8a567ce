/*
 * Turns keyboard state into per-frame axis values and action flags that other code polls through
 * GetAxis and GetAction. On Awake it loads the binding data from persistent storage, or builds
 * defaults, and registers itself as an observer of that data. Each Update clears last frame's
 * results and then walks the in-game and menu key mappings. The mappings are built around the data
 * object's SetAxis, AddAction and ControllMenu methods, which relay each event to every observer,
 * landing here in UpdateAxis, UpdateActions or UpdateMenus. Rebinding and resetting only set
 * needSave, and the file is rewritten at the end of the next Update.
 */
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Controllers.Engine
{
    public class KeyboardInputMapper : MonoBehaviour, IObserver
    {
        private readonly string fileName = "/keyboardMapping.data";
        private readonly string fileNameTmp = "/keyboardMapping.data.tmp";
        private readonly string horizontalAxisName = "Horizontal";
        private readonly List<GameEventE> actionList = new List<GameEventE>();

        /// <summary>
        /// Holds only the "Horizontal" and "Vertical" entries written by ResetAxis and SetAxis;
        /// each is -1, 0 or 1, and any other name read through GetAxis gives 0.
        /// </summary>
        private readonly Dictionary<string, float> axisInput = new Dictionary<string, float>();
        private readonly int MenuUpdateFrameCount = 15;
        private readonly string verticalAxisName = "Vertical";
        /// <summary>
        /// Mappings polled by the first loop in Update: either the shared in-game list or a
        /// single-key copy built by ChangeKeyboardContext.
        /// </summary>
        private List<KeyActionMapping> currentContext;
        private KeyboardInputMapperData keyboardInputMapperData;

        private GameEventE lastMenuAction;
        private float lastMenuUpdateFrame;
        private bool needSave;

        public KeyboardInputMapperData.KeyboardInputKeyE KeyboardInputType;

        private void Awake()
        {
            // Load assigns keyboardInputMapperData on every path, so it has to run before the
            // observer is registered on it.
            Load();
            keyboardInputMapperData.registerObserver(this);
            currentContext = keyboardInputMapperData.GetIngameKeyActionMappingList();
        }

        private void Update()
        {
            ResetAxis();
            ResetAction();
            if (currentContext == null)
                return;
            foreach (KeyActionMapping action in currentContext)
            {
                // A mapping answers to either of its two keys; hold-type mappings act on every
                // frame the key is down, so walking events set the axis again after the reset
                // above.
                if (Input.GetKey(action.GetMainKey()) || Input.GetKey(action.GetAltKey()))
                {
                    if (action.KeyHold())
                        action.Act();
                }
                // GetKeyDown is true only on the frame the key goes down, so mappings whose
                // KeyPress returns true act once per press.
                if (Input.GetKeyDown(action.GetMainKey()) || Input.GetKeyDown(action.GetAltKey()))
                {
                    if (action.KeyPress())
                        action.Act();
                }
            }

            // Menu mappings are polled every frame whatever the current context, and by default
            // they share the walking keys, so W or Up feeds both the walking and the menu
            // mappings.
            foreach (
                KeyActionMapping action in keyboardInputMapperData.GetMenuKeyActionMappingList())
            {
                if (Input.GetKey(action.GetMainKey()) || Input.GetKey(action.GetAltKey()))
                {
                    if (action.KeyHold())
                        action.Act();
                }
                if (Input.GetKeyDown(action.GetMainKey()) || Input.GetKeyDown(action.GetAltKey()))
                {
                    if (action.KeyPress())
                        action.Act();
                }
            }
            // Saving here, after input handling, turns any number of binding changes in one frame
            // into a single write.
            if (needSave)
                Save();
        }

        /// <summary>
        /// With Main or Alt the context becomes a fresh copy holding only that key of each in-game
        /// mapping; with None it is the shared list. The copy is made now, so later rebinding,
        /// which edits the shared list, is not seen until this is called again.
        /// </summary>
        public void ChangeKeyboardContext(KeyboardInputMapperData.KeyboardInputKeyE keyTyp)
        {
            KeyboardInputType = keyTyp;
            currentContext = keyboardInputMapperData.GetIngameKeyActionMappingList(KeyboardInputType);
        }

        public KeyboardInputMapperData GetKeyboardInputMapperData()
        {
            return keyboardInputMapperData;
        }

        public void updateObserver()
        {
        }

        public void UpdateAxis(GameEventE action)
        {
            SetAxis(action);
        }

        public void UpdateActions(GameEventE action)
        {
            AddAction(action);
        }

        public void UpdateMenus(GameEventE action)
        {
            ControllMenu(action);
        }

        public float GetAxis(string name)
        {
            if (axisInput.ContainsKey(name))
                return axisInput[name];
            return 0.0f;
        }

        public bool GetAction(GameEventE action)
        {
            return actionList.Contains(action);
        }

        /// <summary>
        /// Returns false for a None event or slot, or with no data loaded; true with no change if
        /// the key already fills that slot of that action; false if the key sits in any slot of any
        /// in-game action; otherwise sets the slot on every matching mapping and schedules a save.
        /// With defaults, Dance main to Q returns true unchanged, while E is refused because Attack
        /// uses it. Menu bindings are neither checked nor changed.
        /// </summary>
        public bool CheckKeyAvailableAndUpdate(GameEventE gameEvent, KeyboardInputMapperData.KeyboardInputKeyE inputKey,
            KeyCode targetKey)
        {
            if (gameEvent == GameEventE.None || inputKey == KeyboardInputMapperData.KeyboardInputKeyE.None ||
                keyboardInputMapperData == null)
                return false;
            if (KeyIsMappedToThisAction(targetKey, gameEvent, inputKey))
                return true;
            if (KeyAlreadyMapped(targetKey))
                return false;
            List<KeyActionMapping> mapper =
                keyboardInputMapperData.GetIngameKeyActionMappingList();

            foreach (KeyActionMapping mapping in mapper)
            {
                if (mapping.CompareToAction(gameEvent))
                {
                    if (inputKey == KeyboardInputMapperData.KeyboardInputKeyE.Main)
                        mapping.SetMainKey(targetKey);
                    else
                        mapping.SetAltKey(targetKey);
                }
            }
            needSave = true;
            return true;
        }

        /// <summary>
        /// Uses the first matching mapping; any slot other than Main, None included, yields the
        /// alternate key. KeyCode.None when no data is loaded or no mapping matches.
        /// </summary>
        public KeyCode GetKeyByAction(GameEventE action, KeyboardInputMapperData.KeyboardInputKeyE key)
        {
            if (keyboardInputMapperData == null)
                return KeyCode.None;
            List<KeyActionMapping> mapper =
                keyboardInputMapperData.GetIngameKeyActionMappingList();

            foreach (KeyActionMapping mapping in mapper)
            {
                if (mapping.CompareToAction(action))
                {
                    if (key == KeyboardInputMapperData.KeyboardInputKeyE.Main)
                        return mapping.GetMainKey();
                    return mapping.GetAltKey();
                }
            }
            return KeyCode.None;
        }

        /// <summary>
        /// Later calls overwrite earlier ones in a frame; with the default order, holding W and S
        /// together leaves Vertical at -1 because WalkDown is polled after WalkUp.
        /// </summary>
        public void SetAxis(GameEventE action)
        {
            switch (action)
            {
                case GameEventE.WalkUp:
                    axisInput[verticalAxisName] = 1.0f;
                    break;
                case GameEventE.WalkDown:
                    axisInput[verticalAxisName] = -1.0f;
                    break;
                case GameEventE.WalkLeft:
                    axisInput[horizontalAxisName] = -1.0f;
                    break;
                case GameEventE.WalkRight:
                    axisInput[horizontalAxisName] = 1.0f;
                    break;
            }
        }

        public void AddAction(GameEventE action)
        {
            actionList.Add(action);
        }

        /// <summary>
        /// Repeats of the same menu event are throttled, while a new event passes at once. Accepted
        /// at frame 100, the same event is next accepted at frame 116, the first frame where 100 +
        /// 15 &lt; frameCount; a different event at frame 101 is accepted immediately and restarts
        /// the count.
        /// </summary>
        public void ControllMenu(GameEventE action)
        {
            if (lastMenuAction == action)
            {
                if (lastMenuUpdateFrame + MenuUpdateFrameCount < Time.frameCount)
                {
                    lastMenuAction = action;
                    lastMenuUpdateFrame = Time.frameCount;
                    AddAction(action);
                }
            }
            else
            {
                lastMenuAction = action;
                lastMenuUpdateFrame = Time.frameCount;
                AddAction(action);
            }
        }

        /// <summary>
        /// The shared in-game list keeps its identity and gets the defaults, but a single-key
        /// context from ChangeKeyboardContext still holds the old keys.
        /// </summary>
        public void ResetToDefaultMapping()
        {
            keyboardInputMapperData.ResetToDefault();
            needSave = true;
        }

        private bool KeyAlreadyMapped(KeyCode targetKey)
        {
            var mapper =
                keyboardInputMapperData.GetIngameKeyActionMappingList();
            int actionCount = 0;
            foreach (KeyActionMapping mapping in mapper)
            {
                if (mapping.GetMainKey() == targetKey || mapping.GetAltKey() == targetKey)
                    actionCount++;
            }
            return actionCount > 0;
        }

        /// <summary>
        /// True only when a mapping for this event already has the key in the requested slot, so
        /// choosing the current key again is not treated as a conflict.
        /// </summary>
        private bool KeyIsMappedToThisAction(KeyCode targetKey, GameEventE gameEvent,
            KeyboardInputMapperData.KeyboardInputKeyE inputKey)
        {
            var mapper =
                keyboardInputMapperData.GetIngameKeyActionMappingList();
            int actionCount = 0;
            foreach (KeyActionMapping mapping in mapper)
            {
                if ((mapping.GetGameEvent() == gameEvent && mapping.GetMainKey() == targetKey &&
                     inputKey == KeyboardInputMapperData.KeyboardInputKeyE.Main) ||
                    (mapping.GetGameEvent() == gameEvent && mapping.GetAltKey() == targetKey &&
                     inputKey == KeyboardInputMapperData.KeyboardInputKeyE.Alt))
                    actionCount++;
            }
            return actionCount > 0;
        }

        private void ResetAction()
        {
            actionList.Clear();
        }

        private void ResetAxis()
        {
            axisInput[horizontalAxisName] = 0.0f;
            axisInput[verticalAxisName] = 0.0f;
        }

        /// <summary>
        /// Reads the bindings with BinaryFormatter from the persistent data folder. A missing file
        /// or any exception, such as an unreadable file, falls back to fresh defaults, which the
        /// next Update writes over the old file.
        /// </summary>
        private void Load()
        {
            try
            {
                if (System.IO.File.Exists(Application.persistentDataPath + fileName))
                {
                    var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    using (System.IO.FileStream file = System.IO.File.Open(Application.persistentDataPath + fileName,
                        System.IO.FileMode.Open))
                    {
                        keyboardInputMapperData = (KeyboardInputMapperData) bf.Deserialize(file);
                    }
                }
                else
                {
                    Debug.Log("file not exists");
                    CreateAndSaveKeyboardInputDataMaper();
                }
            }
            catch (System.Exception ex)
            {
                Debug.Log("load exception " + ex);
                CreateAndSaveKeyboardInputDataMaper();
            }
        }

        private void CreateAndSaveKeyboardInputDataMaper()
        {
            Debug.Log("create and save");
            keyboardInputMapperData = new KeyboardInputMapperData();
            keyboardInputMapperData.CreateNew();
            Debug.Log("create and save 1 = " + keyboardInputMapperData);
            needSave = true;
        }


        /// <summary>
        /// Renames the bindings file to the temporary name plus a numeric suffix from 0 to 99,
        /// leaving no file at the main path.
        /// </summary>
        private void CreateCopy()
        {
            //сохраняем копию файла
            System.IO.File.Move(Application.persistentDataPath + fileName,
                Application.persistentDataPath + fileNameTmp + "." + Random.Range(0, 100));
        }

        /// <summary>
        /// Writes to the temporary file first and replaces the main file only after serialization
        /// succeeded, so a failed write leaves the previous file in place.
        /// </summary>
        private void Save()
        {
            Debug.Log("save keyboardInputMapperData" + keyboardInputMapperData);
            if (keyboardInputMapperData == null)
                return;
            needSave = false;
            // The observer list is a field of the serialized data; removing this component first
            // keeps it out of the written object graph, and it is registered again after the
            // write.
            keyboardInputMapperData.removeObserver(this);
            bool successful = false;
            try
            {
                var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                string tmppath = Application.persistentDataPath + fileNameTmp;
                // create file
                using (System.IO.FileStream file = System.IO.File.Create(tmppath))
                {
                    bf.Serialize(file, keyboardInputMapperData);
                }
                successful = true;
                Debug.Log("write succeess");
            }
            catch (System.Exception ex)
            {
                Debug.Log("write error " + ex);
            }
            finally
            {
                Debug.Log("save" + successful);
                if (successful)
                {
                    // File.Move throws when the destination exists, so the old file is deleted
                    // first; Delete does nothing when the file is absent.
                    System.IO.File.Delete(Application.persistentDataPath + fileName);
                    System.IO.File.Move(Application.persistentDataPath + fileNameTmp,
                        Application.persistentDataPath + fileName);
                }
            }
            keyboardInputMapperData.registerObserver(this);
        }

        /// <summary>
        /// List.Remove drops only the first occurrence, and AddAction does not check for
        /// duplicates, so an event added twice in a frame still reports true from GetAction.
        /// </summary>
        public void RemoveAction(GameEventE action)
        {
            actionList.Remove(action);
        }
    }
}
