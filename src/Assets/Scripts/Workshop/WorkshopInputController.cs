using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// The editor's mouse and keyboard input: selection, dragging, construction modes and the cursor.
    /// </summary>
    public static class WorkshopInputController
    {
        public enum CursorPhaseE
        {
            Free
        }

        public static void SetInputAccess(bool mouse, bool keys)
        {
            throw new NotImplementedException("issue 8");
        }

        public static bool GetInputAccessKeys()
        {
            throw new NotImplementedException("issue 8");
        }

        public static Vector2 GetMousePosition()
        {
            throw new NotImplementedException("issue 8");
        }

        public static void SetCursorPhase(CursorPhaseE phase)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void SkipUpdateFrame()
        {
            throw new NotImplementedException("issue 8");
        }

        public static void EnterWallConstructMode(bool enter)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void EnterFloorConstructMode(bool enter)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void DragNewObject(List<WorkshopEditItem> items)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void DeleteItemDragCopy()
        {
            throw new NotImplementedException("issue 8");
        }

        public static void Reset()
        {
            throw new NotImplementedException("issue 8");
        }

        public static void Destruct()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
