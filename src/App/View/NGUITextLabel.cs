using System;
using UnityEngine;

namespace App.View
{
    /// <summary>
    /// A text label of the NGUI interface.
    /// </summary>
    public class NGUITextLabel
    {
        public NGUITextLabel(GameObject go, bool roundCoords = false)
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetText(string text, bool flag = false)
        {
            throw new NotImplementedException("issue 8");
        }

        public string GetText()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
