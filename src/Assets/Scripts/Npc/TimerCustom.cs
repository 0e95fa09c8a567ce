using System;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// Counts calls to ProcessTimer and fires its action every given number of calls, or only the
    /// first time when nullAfterComplete is set.
    /// </summary>
    public class TimerCustom
    {
        private int _ticks;
        private int _count;
        private Action _onComplete;
        private bool _nullAfterComplete;

        public void InitTimer(int ticks, Action onComplete, bool nullAfterComplete)
        {
            _ticks = ticks;
            _count = 0;
            _onComplete = onComplete;
            _nullAfterComplete = nullAfterComplete;
        }

        public void ProcessTimer()
        {
            if (_onComplete == null)
                return;
            _count++;
            if (_count < _ticks)
                return;
            _count = 0;
            var action = _onComplete;
            if (_nullAfterComplete)
                _onComplete = null;
            action();
        }
    }
}
