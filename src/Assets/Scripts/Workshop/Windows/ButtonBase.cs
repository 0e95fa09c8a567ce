using System;
using UnityEngine;

namespace Assets.Scripts.Workshop.Windows
{
    /// <summary>
    /// A window button: its NGUI button, click and hover actions and label.
    /// </summary>
    public class ButtonBase
    {
        public void Init(UIButton button, Action onClick)
        {
            throw new NotImplementedException("issue 8");
        }

        public UIButton GetButtonComp()
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetLabel(string text)
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetLabelColor(Color color)
        {
            throw new NotImplementedException("issue 8");
        }

        public void ResetLabelColor()
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetHoverEnter(Action onHoverEnter)
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetHoverExit(Action onHoverExit)
        {
            throw new NotImplementedException("issue 8");
        }

        public void Destruct()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
