using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Core;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.TaskManager;
using Assets.Scripts.Workshop;

namespace Assets.Scripts.Workshop.Windows
{
    /// <summary>
    /// Базовый класс для работы с окнами
    /// </summary>
    public class WindowBase
    {
        /// <summary>
        /// перечисление фаз
        /// </summary>
        public enum ShowPhaseE
        {
            /// <summary>
            /// фаза показа
            /// </summary>
            ShowIn,

            /// <summary>
            /// фаза скрытия
            /// </summary>
            HideOut,

            /// <summary>
            /// отображено
            /// </summary>
            Showed,

            /// <summary>
            /// скрыто
            /// </summary>
            Hided
        }

        /// <summary>
        /// Иницилизрован ли класс
        /// </summary>
        private bool _isInit;

        /// <summary>
        /// список панелей
        /// </summary>
        private readonly List<PanelBase> _panelsList = new List<PanelBase>();

        /// <summary>
        /// список кнопок
        /// </summary>
        private readonly List<ButtonBase> _buttonsList = new List<ButtonBase>();

        /// <summary>
        /// диспечер задач, выполняется в апдейте раз за кадр
        /// </summary>
        private readonly TaskExecutor _taskExecutor = new TaskExecutor();

        /// <summary>
        /// флаг, возможно ли отображение в плеймоде
        /// </summary>
        protected bool CanShowInPlayMode = false;

        /// <summary>
        /// залочено ли окно, или нет
        /// </summary>
        protected bool IsLocked = false;

        /// <summary>
        /// панель клипа окна
        /// </summary>
        protected UIPanel Clip;

        /// <summary>
        /// якорь для окна (всегда привязывает логическую позицию в юнити к позиции на экране)
        /// </summary>
        protected UIAnchor Anchor;

        /// <summary>
        /// прикрепление драг контента
        /// </summary>
        protected UISprite DragContent;

        /// <summary>
        /// прикрепление айди окна
        /// </summary>
        private WindowsController.WindowTidE _windowtid;

        /// <summary>
        /// при необходимости стоит делегат
        /// </summary>
        private Action _phaseAction;

        /// <summary>
        /// текущая фаза
        /// </summary>
        private ShowPhaseE _currPhase = ShowPhaseE.Hided;

        /// <summary>
        /// инициализация окна
        /// </summary>
        /// <param name="clip">клип окна</param>
        /// <param name="windowtid">айди окна</param>
        public virtual void Init(UIPanel clip, WindowsController.WindowTidE windowtid)
        {
            // A null clip leaves the window uninitialised and with no fields set, so every later
            // phase update returns early and the window stays invisible.
            if (clip == null)
            {
                _isInit = false;
                return;
            }

            _windowtid = windowtid;
            Clip = clip;

            // The drag sprite is optional; without a child named "DragContent" SetPosition does
            // nothing.
            var drag = Clip.gameObject.GetChildByName("DragContent");

            if (drag != null)
            {
                DragContent = drag.GetComponent<UISprite>();
            }

            IsLocked = false;

            _isInit = true;

            Anchor = Clip.GetComponent<UIAnchor>();

            // Runs the starting phase Hided at once, so a fresh window begins with alpha 0.
            UpdatePhase();
        }

        /// <summary>
        /// Показывает окно в появление
        /// </summary>
        /// <param name="onShow">показывает окно на экране, плавно</param>
        public virtual void ShowInWindow(Action onShow = null)
        {
            // Fades in over several frames; the callback fires once alpha reaches 1.
            SetPhase(ShowPhaseE.ShowIn, onShow);
        }

        /// <summary>
        ///  Проверка на доступность окна в тестовом режиме
        /// </summary>
        /// <returns>True - окно доступно в тестовом режиме, False - нет</returns>
        public bool CanBeShowedInPlayMode()
        {
            return CanShowInPlayMode;
        }

        /// <summary>
        /// скрывает окно на экране, плавно
        /// </summary>
        /// <param name="onHide">колбэк</param>
        public virtual void HideOutWindow(Action onHide = null)
        {
            // Fades out over several frames; the callback fires once alpha reaches 0.
            SetPhase(ShowPhaseE.HideOut, onHide);
        }

        /// <summary>
        /// показывает окно, мгновенное
        /// </summary>
        /// <param name="onShow">колбэк</param>
        public virtual void ShowWindow(Action onShow)
        {
            // Instant show: alpha jumps to 1 and the callback runs in this call.
            SetPhase(ShowPhaseE.Showed, onShow, true);
        }

        /// <summary>
        ///  скрывает окно, мгновенное
        /// </summary>
        /// <param name="onHide">колбэк</param>
        public virtual void HideWindow(Action onHide)
        {
            SetPhase(ShowPhaseE.Hided, onHide, true);
        }

        /// <summary>
        /// Получить отображаемость окна
        /// </summary>
        public ShowPhaseE GetViewPhase()
        {
            return _currPhase;
        }

        /// <summary>
        /// Установить фазу
        /// </summary>
        /// <param name="phase">фаза</param>
        /// <param name="act">колбэк после отображения</param>
        /// <param name="instant">Флаг отображения,True - мгновенно</param>
        private void SetPhase(ShowPhaseE phase, Action act, bool instant = false)
        {
            // The phase is set before any fade step runs, so GetViewPhase already reports ShowIn
            // or HideOut while the fade is queued.
            _currPhase = phase;
            // A new request replaces an unfired callback from an earlier request, so that callback
            // is never called.
            _phaseAction = act;
            if (!instant)
            {
                // Fades start through the task executor instead of at once, so the first alpha
                // step happens on its next run; a step still queued from an earlier fade is dropped,
                // so only one fade steps the alpha.
                _taskExecutor.Clean();
                _taskExecutor.AddInstantTask(new TaskAction(UpdatePhase));
            }
            else
            {
                UpdatePhase();
            }
        }

        /// <summary>
        /// Обновление отображения окна
        /// </summary>
        private void UpdatePhase()
        {
            if (Clip == null)
            {
                return;
            }

            // Each step moves alpha by 0.1, so a full fade from 0 to 1 takes about ten steps, one
            // task per step.
            if (_currPhase == ShowPhaseE.ShowIn)
            {
                Clip.alpha = Clip.alpha + 0.1f;

                // The callback runs before the phase becomes Showed, so code in it still sees
                // ShowIn.
                if (Clip.alpha >= 1f)
                {
                    InvokePhaseAction();
                    _currPhase = ShowPhaseE.Showed;
                }
                else
                {
                    // Queues the next step; a fade that is interrupted by an instant show or hide
                    // sees the new phase on its next step and stops there.
                    _taskExecutor.AddInstantTask(new TaskAction(UpdatePhase));
                }
            }
            else if (_currPhase == ShowPhaseE.HideOut)
            {
                Clip.alpha = Clip.alpha - 0.1f;

                // The callback runs before the phase becomes Hided, so code in it still sees
                // HideOut.
                if (Clip.alpha <= 0f)
                {
                    InvokePhaseAction();
                    _currPhase = ShowPhaseE.Hided;
                }
                else
                {
                    _taskExecutor.AddInstantTask(new TaskAction(UpdatePhase));
                }
            }
            else if (_currPhase == ShowPhaseE.Showed)
            {
                Clip.alpha = 1f;
                InvokePhaseAction();
            }
            else if (_currPhase == ShowPhaseE.Hided)
            {
                Clip.alpha = 0f;
                InvokePhaseAction();
            }
        }

        /// <summary>
        /// вызов колбэка фазы, после вызова колбэк сбрасывается
        /// </summary>
        private void InvokePhaseAction()
        {
            // The callback is cleared after one call, so repeated updates in a finished phase do
            // not run it again.
            if (_phaseAction != null)
            {
                _phaseAction();
                _phaseAction = null;
            }
        }

        /// <summary>
        /// Добавить панель
        /// </summary>
        /// <param name="panel">добавляемая панель</param>
        public virtual void AddPanel(PanelBase panel)
        {
            if (panel == null)
            {
                return;
            }

            _panelsList.Add(panel);
        }

        /// <summary>
        /// Установить позицию драга на экран
        /// </summary>
        /// <param name="position">позиция</param>
        public void SetPosition(Vector3 position)
        {
            if (DragContent != null)
            {
                DragContent.transform.localPosition = position;
            }
        }

        /// <summary>
        /// Получить тип окна
        /// </summary>
        /// <returns></returns>
        public WindowsController.WindowTidE GetWindowType()
        {
            return _windowtid;
        }

        /// <summary>
        /// Добавить кнопку
        /// </summary>
        /// <param name="button">значение кнопки</param>
        /// <param name="act">колбэк</param>
        /// <returns>добавляемая кнопка</returns>
        public virtual ButtonBase AddButton(UIButton button, Action act)
        {
            // A null button adds nothing and returns null, so callers must check the result.
            if (button == null)
            {
                return null;
            }

            var newButton = new ButtonBase();
            newButton.Init(button, act);

            _buttonsList.Add(newButton);

            return newButton;
        }

        /// <summary>
        /// Деструктор окна
        /// </summary>
        public virtual void Destruct()
        {
            // Children are destructed before the lists are cleared, and the clip object is
            // destroyed last; after this the window ignores further phase updates.
            _panelsList.ForEach(e => e.Destruct());
            _buttonsList.ForEach(e => e.Destruct());

            _panelsList.Clear();
            _buttonsList.Clear();

            if (Clip != null)
            {
                UnityEngine.Object.Destroy(Clip.gameObject);
            }

            Clip = null;
            _isInit = false;
        }
    }
}
