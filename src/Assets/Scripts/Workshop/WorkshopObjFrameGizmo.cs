using System;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// The frame drawn around the selected objects.
    /// </summary>
    public class WorkshopObjFrameGizmo
    {
        public void Init(tk2dSlicedSprite sprite)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
