/*
 * Keeps one instance of each workshop window, builds the windows, and routes every show, hide and
 * toggle request to them through static methods on one shared instance. InitWindows must run
 * first: it creates the windows, finds the InfoLabel panel and registers UpdateControll with
 * FrameCreator, which turns key presses into window toggles and the Escape menu; DestroyAllWindows
 * undoes this. Windows are held both in typed public fields and in a list, and every lookup by
 * type searches that list. Opening an exit window through OpenMenu hides the other visible windows
 * and remembers them; closing it fades those same windows back in.
 */
using System;
using System.Linq;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.TaskManager;
using Assets.Scripts.Workshop.Windows;
using Steamworks;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// Контроллер для взаимодействия с окнами.
    /// только он может создавать ставить на мониторинг обновления и тд, другие классы не должны напрямую вызывать
    /// обьекты окон, только через него
    /// </summary>
    public class WindowsController
    {
        /// <summary>
        /// перечесление типов окон
        /// </summary>
        public enum WindowTidE
        {
            /// <summary>
            /// окно выбора инструментов
            /// </summary>
            ToolSelector,

            /// <summary>
            /// окно помощи
            /// </summary>
            HelpWindow,

            /// <summary>
            /// информационное окно
            /// </summary>
            Information,

            /// <summary>
            /// Контекстное меню окно
            /// </summary>
            ContexMenu,

            /// <summary>
            /// окно с сообщениями
            /// </summary>
            WarningWindow,

            /// <summary>
            /// Окно с информацией
            /// </summary>
            InfoLabel,

            /// <summary>
            /// Окно сохранения/публикации
            /// </summary>
            SavePublishWindow,

            /// <summary>
            /// окно сохранения при выходе
            /// </summary>
            ExitWindowLocal,

            /// <summary>
            /// окно выхода при публичном уровне
            /// </summary>
            ExitWindowPublic,

            /// <summary>
            /// Окно добавления персонажа на трек
            /// </summary>
            TrackCharacterWindow,

            /// <summary>
            /// Окно выбора треков
            /// </summary>
            TrackSelectorWindow,

            /// <summary>
            /// Окно создателя треков
            /// </summary>
            TrackCreatorWindow,

            /// <summary>
            /// Окно диалогов
            /// </summary>
            DialogWindow,

            /// <summary>
            /// Окно подсказок
            /// </summary>
            HintWindow,

            LayersWindow,

            ScrollButtonWindow,
        }

        /// <summary>
        /// инстанс контроллера
        /// </summary>
        private static readonly WindowsController _instance = new WindowsController();

        /// <summary>
        /// список окон
        /// </summary>
        private readonly System.Collections.Generic.List<WindowBase> _windowsList = new System.Collections.Generic.List<WindowBase>();
       
        /// <summary>
        /// Windows that were shown or fading in when an exit window opened. OpenMenu fills it while
        /// hiding them, then fades them back in and empties it when the exit window closes.
        /// </summary>
        private readonly System.Collections.Generic.List<WindowBase> _hidedByExitList = new System.Collections.Generic.List<WindowBase>();
         

        /// <summary>
        /// окно с помощью
        /// </summary>
        public HelpWindow HelpWind;

        /// <summary>
        /// окно с иструментами
        /// </summary>
        public ToolSelectorWindow ToolSelectorWindow;

        /// <summary>
        /// информационное окно
        /// </summary>
        public InformationWindow InformationWindow;

        /// <summary>
        /// окно контекстного меню
        /// </summary>
        public ContexMenuWindow ContexMenuWindow;

        /// <summary>
        /// Окно для вывода текста/сообщений
        /// </summary>
        public WarningWindow WarningWindow;

        /// <summary>
        /// Окно для сохранения уровня
        /// </summary>
        public SavePublishWindow SavePublishWindow;

        /// <summary>
        /// Окно с предупреждением при выходе из мастерской
        /// </summary>
        public ExitWindowLocal ExitWindowLocal;

        /// <summary>
        /// Окно с предупреддением при выходе из публичного уровня
        /// </summary>
        public ExitWindowPublic ExitWindowPublic;

        /// <summary>
        /// Окно для управления персоонажем
        /// </summary>
        public TrackCharacterWindow TrackCharacterWindow;

        /// <summary>
        /// Окно выбора треков
        /// </summary>
        public TrackSelectorWindow TrackSelectorWindow;

        /// <summary>
        /// Окно диалогов
        /// </summary>
        public DialogWindow DialogWindow;

        /// <summary>
        /// Окно подсказок
        /// </summary>
        public HintWindow HintWindow;

        /// <summary>
        /// Окно слоёв
        /// </summary>
        public Windows.LayersWindow LayerWindow;

        /// <summary>
        /// Окно кнопок прокрутки
        /// </summary>
        public ScrollButtonWindow ScrollButtonWindow;

        /// <summary>
        /// Окно создателя треков
        /// </summary>
        public TrackCreatorWindow TrackCreatorWindow;

        /// <summary>
        /// Окно для клип панели
        /// </summary>
        private static UIPanel InfoLabel;

        /// <summary>
        /// геттер инстанса
        /// </summary>
        public static WindowsController Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// инициализация окон
        /// </summary>
        public static void InitWindows()
        {
            // CreateWindowType checks the list first, so a type that already has a window in the
            // list is skipped rather than built twice.
            CreateWindowType(WindowTidE.HelpWindow);
            CreateWindowType(WindowTidE.ToolSelector);
            CreateWindowType(WindowTidE.Information);
            CreateWindowType(WindowTidE.ContexMenu);
            CreateWindowType(WindowTidE.WarningWindow);
            CreateWindowType(WindowTidE.SavePublishWindow);
            CreateWindowType(WindowTidE.ExitWindowLocal);
            CreateWindowType(WindowTidE.ExitWindowPublic);
            CreateWindowType(WindowTidE.TrackCharacterWindow);
            CreateWindowType(WindowTidE.TrackSelectorWindow);
            CreateWindowType(WindowTidE.TrackCreatorWindow);
            CreateWindowType(WindowTidE.DialogWindow);
            CreateWindowType(WindowTidE.HintWindow);
            CreateWindowType(WindowTidE.LayersWindow);
            CreateWindowType(WindowTidE.ScrollButtonWindow);
            // InfoLabel is a plain panel, not a window, so it stays out of the list and is only
            // switched on and off by SwithchVisibleInfoLable.
            InfoLabel = WorkshopController.Instance.UiRoot.gameObject.GetChildByName("InfoLabel").GetComponent<UIPanel>();
            // Keyboard handling runs only between this registration and its removal in
            // DestroyAllWindows.
            FrameCreator.AddNormal(UpdateControll);
        }

        /// <summary>
        /// Создание типа окна
        /// </summary>
        /// <param name="windowE"></param>
        public static void CreateWindowType(WindowTidE windowE)
        {
            // The lookup goes by the type each window reports, so the list keeps at most one
            // window per type. A type removed by DestructWindow is no longer found and gets a
            // fresh window, which also replaces the old reference in its typed field.
            var existWindow = _instance._windowsList.FirstOrDefault(a => a.GetWindowType() == windowE);

            if (existWindow == null) 
            {
                // A type with no case below, such as InfoLabel, falls through the switch, so no
                // window is created and nothing is added to the list.
                switch (windowE)
                {
                    case WindowTidE.HelpWindow:
                        _instance.HelpWind = new HelpWindow();
                        _instance._windowsList.Add(_instance.HelpWind.Init(windowE));
                        break;
                    case WindowTidE.ToolSelector:
                        _instance.ToolSelectorWindow = new ToolSelectorWindow();
                        _instance._windowsList.Add(_instance.ToolSelectorWindow.Init(windowE));
                        break;
                    case WindowTidE.Information:
                        _instance.InformationWindow = new InformationWindow();
                        _instance._windowsList.Add(_instance.InformationWindow.Init(windowE));
                        break;
                    case WindowTidE.ContexMenu:
                        _instance.ContexMenuWindow = new ContexMenuWindow();
                        _instance._windowsList.Add(_instance.ContexMenuWindow.Init(windowE));
                        break;
                    case WindowTidE.WarningWindow:
                        _instance.WarningWindow = new WarningWindow();
                        _instance._windowsList.Add(_instance.WarningWindow.Init(windowE));
                        break;
                    case WindowTidE.SavePublishWindow:
                        _instance.SavePublishWindow = new SavePublishWindow();
                        _instance._windowsList.Add(_instance.SavePublishWindow.Init(windowE));
                        break;
                    case WindowTidE.ExitWindowLocal:
                        _instance.ExitWindowLocal = new ExitWindowLocal();
                        _instance._windowsList.Add(_instance.ExitWindowLocal.Init(windowE));
                        break;
                    case WindowTidE.ExitWindowPublic:
                        _instance.ExitWindowPublic = new ExitWindowPublic();
                        _instance._windowsList.Add(_instance.ExitWindowPublic.Init(windowE));
                        break;
                    case WindowTidE.TrackCharacterWindow:
                        _instance.TrackCharacterWindow = new TrackCharacterWindow();
                        _instance._windowsList.Add(_instance.TrackCharacterWindow.Init(windowE));
                        break;
                    case WindowTidE.TrackSelectorWindow:
                        _instance.TrackSelectorWindow = new TrackSelectorWindow();
                        _instance._windowsList.Add(_instance.TrackSelectorWindow.Init(windowE));
                        break;
                    case WindowTidE.TrackCreatorWindow:
                        _instance.TrackCreatorWindow = new TrackCreatorWindow();
                        _instance._windowsList.Add(_instance.TrackCreatorWindow.Init(windowE));
                        break;
                    case WindowTidE.DialogWindow:
                        _instance.DialogWindow = new DialogWindow();
                        _instance._windowsList.Add(_instance.DialogWindow.Init(windowE));
                        break;
                    case WindowTidE.HintWindow:
                        _instance.HintWindow = new HintWindow();
                        _instance._windowsList.Add(_instance.HintWindow.Init(windowE));
                        break;
                    case WindowTidE.LayersWindow:
                        _instance.LayerWindow = new LayersWindow();
                        _instance._windowsList.Add(_instance.LayerWindow.Init(windowE));
                        break;
                    case WindowTidE.ScrollButtonWindow:
                        _instance.ScrollButtonWindow = new ScrollButtonWindow();
                        _instance._windowsList.Add(_instance.ScrollButtonWindow.Init(windowE));
                        break;
                }
            }
        }

        /// <summary>
        /// Вызов окна для сохранения
        /// </summary>
        public static void ShowSavePublishWindow(SavePublishWindow.SavePublishType type)
        {
            // Nothing happens until the save window has been created. The save type is handed to
            // the window's own ShowWindow overload, with no callback.
            if (_instance.SavePublishWindow == null)
            {
                return;
            }

            _instance.SavePublishWindow.ShowWindow(null, type);
        }

        /// <summary>
        /// Показ окна с контекстным меню
        /// </summary>
        /// <param name="pos">позиция</param>
        /// <param name="item">выбранный объект</param>
        public static void ShowContextMenu(Vector2 pos, WorkshopEditItem item)
        {
            // A null item closes the menu with a fade instead of showing it.
            if (item == null)
            {
                _instance.ContexMenuWindow.HideOutWindow(null);
                return;
            }

            // The position is clamped into a fixed box, x in 0–550 and y in 90–360. For example,
            // (700, 50) becomes (550, 90).
            pos.x = Mathf.Clamp(pos.x, 0f, 550f);
            pos.y = Mathf.Clamp(pos.y, 90f, 360f);

            // The menu is filled with every workshop item whose data is selected or hovered, not
            // just the passed item, which serves only for the null check above.
            _instance.ContexMenuWindow.UpdateAndShow(pos, WorkshopController.GetItemsList().Where(e => e.GetData().IsSelected || e.GetData().IsHovered).ToList());
        }

        /// <summary>
        /// Показ окна меню предупреждений
        /// </summary>
        public static void ShowWarnignWindows()
        {
            if (_instance.WarningWindow == null)
            {
                return;
            }

            // The warning window fades in only when it holds at least one message; with zero
            // messages the call does nothing.
            if (_instance.WarningWindow.MessageCount()>0)
            {
                _instance.WarningWindow.ShowInWindow(null);
            }
        }

        /// <summary>
        /// Отключить(или включить) колесико скрола при прокрутке окна
        /// </summary>
        /// <param name="scrollBar">окно скрола</param>
        /// <param name="currentCount">текущее значение</param>
        /// <param name="MinCount">минимальное значение</param>
        public static void SwitchEnabledScrollBar(UIScrollBar scrollBar, int currentCount, int MinCount)
        {
            if (scrollBar == null)
            {
                return;
            }
            // Below the minimum, the bar is first scrolled back to 0 and then disabled, so content
            // is not left scrolled. For example, currentCount 3 with MinCount 5 disables it, while
            // 5 with 5 enables it.
            if (currentCount < MinCount)
            {
                scrollBar.value = 0;
                scrollBar.enabled = false;
            }
            else
            {
                scrollBar.enabled = true;
            }
        }

        /// <summary>
        /// Скрытие окна с сообщениями
        /// </summary>
        public static void HideWarnignWindows()
        {
            if (_instance.WarningWindow == null)
            {
                return;
            }

            _instance.WarningWindow.HideOutWindow(null);
        }

        /// <summary>
        /// скрытие всех окон
        /// </summary>
        public static void HideAllWindows()
        {
            // Every registered window starts its fade out, and any completion callback still
            // waiting on a window is replaced by null, since setting a new phase overwrites it.
            _instance._windowsList.ForEach(e => e.HideOutWindow(null));
        }

        /// <summary>
        /// Удаление всех предупреждений в окне
        /// </summary>
        public static void ClearAllWarningMessages()
        {
            if (_instance.WarningWindow == null)
            {
                return;
            }

            _instance.WarningWindow.ClearAllMessages();
        }

        /// <summary>
        /// Скрытие окна с информацией
        /// </summary>
        /// <param name="state">Отображаемость</param>
        public static void SwithchVisibleInfoLable(bool state)
        {
            if (InfoLabel == null)
            {
                return;
            }

            // Visibility here is the GameObject's active state, not the fading alpha that windows
            // use.
            InfoLabel.gameObject.SetActive(state);
        }

        /// <summary>
        /// скрытие окна по типу окна
        /// </summary>
        /// <param name="windowE">тип окна</param>
        public static void HideWindow(WindowTidE windowE,Action act = null)
        {
            // The callback runs when the fade reaches zero alpha, and it replaces any callback
            // still waiting on that window.
            var window = GetWindowByType(windowE);
            window.HideOutWindow(act);
        }

        /// <summary>
        /// Кнопка выхода
        /// </summary>
        public static void OpenMenu()
        {
            // In play mode, Escape first restores input and leaves play mode, then continues with
            // the menu logic below.
            if (GameController.Instance.IsWorkshopPlayMode)
            {
                WorkshopInputController.SetInputAccess(true, true);
                WorkshopLevelLauncher.Instance.ExitPlayMode();
            }

            // An open or opening save window takes priority: Escape only fades it out and returns,
            // so no exit window appears on the same press.
            if (_instance.SavePublishWindow.GetViewPhase() == WindowBase.ShowPhaseE.ShowIn || _instance.SavePublishWindow.GetViewPhase() == WindowBase.ShowPhaseE.Showed)
            {
                _instance.SavePublishWindow.HideOutWindow(null);
                return;
            }

            Debug.Log("WorkshopController.Instance.workshopUGCData.publishedFileId + " + WorkshopController.Instance.workshopUGCData.publishedFileId);

            var tid = WindowTidE.ExitWindowPublic;
            WindowBase window = Instance.ExitWindowPublic;

            // A zero published file id selects the local exit window. Any other id keeps the
            // public one, and if the local exit window is fully shown, it is faded out.
            if (WorkshopController.Instance.workshopUGCData.publishedFileId == new PublishedFileId_t(0))
            {
                tid = WindowTidE.ExitWindowLocal;
                window = Instance.ExitWindowLocal;
            }
            else if (Instance.ExitWindowLocal.GetViewPhase() == WindowBase.ShowPhaseE.Showed)
            {
                Instance.ExitWindowLocal.HideOutWindow(null);
            }

            // WindowBase sets the new phase at once and defers the alpha steps to its task
            // executor, so the phase read just below already tells whether this press opened or
            // closed the exit window.
            SwitchWindowVisible(tid);

            // Opening branch: the other shown or fading-in windows are remembered, the workshop is
            // reset, the launcher clip is hidden, and every window except the exit one fades out.
            if (window.GetViewPhase() == WindowBase.ShowPhaseE.ShowIn || window.GetViewPhase() == WindowBase.ShowPhaseE.Showed)
            {

                foreach (var windowBase in _instance._windowsList)
                {
                    if (windowBase.GetWindowType() != tid)
                    {
                        if ((windowBase.GetViewPhase() == WindowBase.ShowPhaseE.ShowIn ||
                             windowBase.GetViewPhase() == WindowBase.ShowPhaseE.Showed))
                        {
                            Instance._hidedByExitList.Add(windowBase);
                        }
                    }
                }
                WorkshopController.Reset();
                WorkshopLevelLauncher.Instance.ShowClip(false);
                HideAllExceptWindow(tid);
            }
            else
            {
                // Closing branch: the windows hidden on opening fade back in, and the list is
                // emptied so they are restored only once.
                Instance._hidedByExitList.ForEach(e => e.ShowInWindow(null));
                Instance._hidedByExitList.Clear();
                WorkshopLevelLauncher.Instance.ShowClip(true);
            }

            // Input stays locked while the exit window is shown or fading in, and returns once it
            // is hidden or fading out.
            var inputAllowed = window.GetViewPhase() == WindowBase.ShowPhaseE.Hided ||  window.GetViewPhase() == WindowBase.ShowPhaseE.HideOut;
            WorkshopInputController.SetInputAccess(inputAllowed, inputAllowed);
        }

        /// <summary>
        /// Обновление не игрового времени, для обработок вибора из окон
        /// </summary>
        private static void UpdateControll()
        {
            // Key states are read once at the top, so every branch below works from the same
            // frame's input.
            bool helpHit = Input.GetKeyDown(KeyCode.F1);
            bool menuPress = Input.GetKeyDown(KeyCode.Escape);
            bool keyHPress = Input.GetKeyDown(KeyCode.H);
            bool keyIPress = Input.GetKeyDown(KeyCode.I);
            bool keyTPress = Input.GetKeyDown(KeyCode.T);
            bool keyUPress = Input.GetKeyDown(KeyCode.U);
            bool keyLPress = Input.GetKeyDown(KeyCode.L);
            bool ctrlHold = (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl));

            // Escape is handled before the access check, so the menu can still be opened or closed
            // while keys are locked, which OpenMenu itself does when its exit window is up.
            if (menuPress)
            {
                OpenMenu();
            }

            // With key access off, the shortcuts and impulse processing below are skipped for this
            // frame. Because OpenMenu may have changed access just above, an Escape that opens the
            // exit window also blocks the shortcuts on that same frame.
            if (!WorkshopInputController.GetInputAccessKeys())
            {
                return;
            }
            if (helpHit)
            {
                SwitchWindowVisible(WindowTidE.HelpWindow);
            }
            // Each window shortcut needs either Control key held, except F1 for help, which works
            // on its own.
            if (keyIPress && ctrlHold)
            {
                SwitchWindowVisible(WindowTidE.Information);
            }
            if (ctrlHold && keyLPress)
            {
                SwitchWindowVisible(WindowTidE.LayersWindow);
            }
            if (keyTPress && ctrlHold)
            {
                SwitchWindowVisible(WindowTidE.TrackCreatorWindow);
            }
            if (keyUPress && ctrlHold)
            {
                SwitchWindowVisible(WindowTidE.TrackSelectorWindow);
            }

            // Impulses are processed only on frames where key access is allowed.
            WorkshopImpulseController.ProcessAllImpulses();               
        }

        /// <summary>
        /// деструктор окна
        /// </summary>
        /// <param name="window">тип окна</param>
        public static void DestructWindow(WindowTidE window)
        {
            // The window leaves the list before it is destructed, so later lookups no longer find
            // it. Its typed field still refers to the destructed object until CreateWindowType
            // builds a new one.
            var foundWindow = _instance._windowsList.FirstOrDefault(a => a.GetWindowType() == window);
            
            if (foundWindow != null)
            {
                _instance._windowsList.Remove(foundWindow);
                foundWindow.Destruct();
            }
        }

        /// <summary>
        /// Получить окно по айди
        /// </summary>
        /// <param name="tid">айди окна</param>
        /// <returns></returns>
        private static WindowBase GetWindowByType(WindowTidE tid)
        {
            // Returns the first window of that type, or null when none has been created or it was
            // destructed.
            return _instance._windowsList.FirstOrDefault(a => a.GetWindowType() == tid);
        }

        /// <summary>
        /// Функция для переключения окна по айди
        /// </summary>
        /// <param name="tid">айди окна</param>
        public static void SwitchWindowVisible(WindowTidE tid)
        {
            var foundWindow = GetWindowByType(tid);

            // In play mode, a window that is not allowed there is always faded out, even when this
            // call would otherwise have shown it.
            if (foundWindow != null && !foundWindow.CanBeShowedInPlayMode() && GameController.Instance.IsWorkshopPlayMode)
            {
                foundWindow.HideOutWindow(null);
                return;
            }

            if (foundWindow != null)
            {
                // Only a fully shown window counts as open: a window that is fading in is told to
                // show again, and one that is fading out turns back to fade in.
                if (foundWindow.GetViewPhase() == WindowBase.ShowPhaseE.Showed)
                {
                    foundWindow.HideOutWindow(null);
                }
                else
                {
                    foundWindow.ShowInWindow(null);
                }
            }
        }
        /// <summary>
        /// скрытие всех окон кроме указанного
        /// </summary>
        /// <param name="tid">типы окно</param>
        public static void HideAllExceptWindow(WindowTidE tid)
        {
            // The named window keeps its current state; every other window starts fading out.
            _instance._windowsList.ForEach(e =>
            {
                if (e.GetWindowType() != tid)
                {
                    e.HideOutWindow(null);
                }
            });
        }

        /// <summary>
        /// уничтожить все окна
        /// </summary>
        public static void DestroyAllWindows()
        {
            // The frame handler is unregistered before anything is destroyed, and warnings are
            // cleared while the warning window is still in place to receive the call.
            FrameCreator.RemoveNormal(UpdateControll);
            ClearAllWarningMessages();
            _instance._windowsList.ForEach(e => e.Destruct());
            // Both lists are emptied, so a later InitWindows builds its windows anew; until then
            // the typed fields keep their old references.
            _instance._windowsList.Clear();
            _instance._hidedByExitList.Clear();
        }
    }
}
