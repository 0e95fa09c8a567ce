using System;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// One object placed in the level being edited: its clip and its editor data.
    /// </summary>
    public class WorkshopEditItem
    {
        public GameObject Clip;

        public WorkshopEditItem(GameObject clip, ScrollItemBase source)
        {
            throw new NotImplementedException("issue 8");
        }

        public WorkshopEditItemData GetData()
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetSelected(bool selected)
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetHovered(bool hovered)
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetDragged(bool dragged)
        {
            throw new NotImplementedException("issue 8");
        }

        public bool IsVisible()
        {
            throw new NotImplementedException("issue 8");
        }

        public bool IsLocked()
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetVisible(bool visible)
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetLocked(bool locked)
        {
            throw new NotImplementedException("issue 8");
        }

        public void ResetToDefault()
        {
            throw new NotImplementedException("issue 8");
        }

        public void FlipItem()
        {
            throw new NotImplementedException("issue 8");
        }

        public void ChangeDepth(int delta = 0)
        {
            throw new NotImplementedException("issue 8");
        }

        public int GetDepth()
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetOffsetPos(Vector3 offset)
        {
            throw new NotImplementedException("issue 8");
        }

        public void Destruct()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
