using UnityEngine;

namespace App.View
{
    /// <summary>
    /// Wraps the UILabel of a container object of the NGUI interface, as TKText wraps a
    /// tk2dTextMesh. Does nothing unless the container has a UILabel.
    /// </summary>
    public class NGUITextLabel
    {
        private readonly GameObject _container;
        private readonly UILabel _label;

        public NGUITextLabel(GameObject go, bool roundCoords = false)
        {
            _container = go;
            if (_container == null)
                return;
            _label = _container.GetComponent<UILabel>();
            if (roundCoords)
                RoundCoords();
        }

        /// <summary>
        /// Floors x and y, so the label sits on whole units.
        /// </summary>
        private void RoundCoords()
        {
            var p = _container.transform.position;
            _container.transform.position = new Vector3(Mathf.Floor(p.x), Mathf.Floor(p.y), p.z);
        }

        public void SetText(string text, bool roundCoords = false)
        {
            if (_label == null)
                return;
            _label.text = text ?? string.Empty;
            if (roundCoords)
                RoundCoords();
        }

        public string GetText()
        {
            return _label == null ? string.Empty : _label.text;
        }
    }
}
