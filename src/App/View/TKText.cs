/*
 * Wraps a tk2dTextMesh found on a given GameObject so screens can set text, colour, visibility and
 * the maximum character count through one object. The constructor finds the mesh. For the "jp" and
 * "smch" languages it also swaps in a 12px font and hides shadow labels. It marks the wrapper
 * initialised only when both the container and its mesh exist, and until then SetText, GetText and
 * SetActive do nothing. SetText and SetColor call Commit after changing the mesh so that it is
 * rebuilt.
 */
#region

using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Utilites.Json;
using UnityEngine;

#endregion

namespace App.View
{
    public class TKText
    {
        private GameObject _container;
        private bool _isInit;
        private tk2dTextMesh _textMesh;
        private tk2dFontData jpFontDataSmall;
        private tk2dFontData chFontDataSmall;
        private Renderer _renderer;
        private bool _roundCoords = true;

        /// <summary>
        /// The roundCoords argument replaces the field's initial true, so by default the position
        /// is not floored. A null container, or a container without a tk2dTextMesh, returns early.
        /// That leaves _isInit false and _renderer null.
        /// </summary>
        public TKText(GameObject container, bool roundCoords = false)
        {
            _container = container;
            if (_container == null) return;
            _roundCoords = roundCoords;
            _textMesh = _container.GetComponent<tk2dTextMesh>();
            if (_textMesh == null) return;
            _isInit = true;
            RoundCoords(_roundCoords);
            jpFontDataSmall = GOManager.Load("Gui/Fonts/simsun_jp_12pxdata").GetComponent<tk2dFontData>();
            chFontDataSmall = GOManager.Load("Gui/Fonts/simsun_12pxdata").GetComponent<tk2dFontData>();
            // Both fonts are loaded whatever the language, and only the two checks below pick one.
            // For these languages any container whose name contains "Shadow" is switched off, so a
            // matching shadow label stops drawing.
            if (GameOptionsController.Instance.Language.Equals("jp"))
            {
                if (_container.name.Contains("Shadow")) _container.SetActive(false);
                _textMesh.font = jpFontDataSmall;
            }
            if (GameOptionsController.Instance.Language.Equals("smch"))
            {
                if (_container.name.Contains("Shadow")) _container.SetActive(false);
                _textMesh.font = chFontDataSmall;
            }
            _renderer = _textMesh.GetComponent<Renderer>();
            _textMesh.Commit();
        }

        public Renderer GetTextMeshRenderer()
        {
            return _renderer;
        }

        /// <summary>
        /// Floors only the world x and y and keeps z; for example (10.7, -3.2, 5) becomes (10, -4,
        /// 5).
        /// </summary>
        private void RoundCoords(bool roundCoords)
        {
            if (!roundCoords) return;
            var p = _container.transform.position;
            _container.transform.position = new Vector3(Mathf.Floor(p.x), Mathf.Floor(p.y), p.z);
        }

        public void SetText(string text, bool roundCoords = false, Color color = new Color())
        {
            if (!_isInit) return;
            if (text == null) text = string.Empty;
            // maxChars must cover only the visible glyphs. With inline styling on, each "^C"
            // occurrence is counted as 10 hidden characters, each "^c" as 6 and each newline as 1.
            // A 20-character string with one "^C" and one newline gives maxChars 20 - 10 - 1 = 9.
            var visibleChars = text.Length;
            if (_textMesh.inlineStyling)
            {
                var longColorTags = text.CountSubString("^C");
                var shortColorTags = text.CountSubString("^c");
                var newlines = text.CountSubString("\n");
                visibleChars -= longColorTags * 10 + shortColorTags * 6 + newlines;
            }
            _textMesh.maxChars = visibleChars;
            _textMesh.text = text;
            // The default colour argument (transparent black) keeps the label's colour.
            if (!color.Equals(new Color())) _textMesh.color = color;
            _textMesh.Commit();
            // Rounding here depends only on this call's argument; the value given to the
            // constructor is not consulted.
            RoundCoords(roundCoords);
        }

        public string GetText()
        {
            if (!_isInit || (_textMesh == null)) return string.Empty;
            return _textMesh.text;
        }

        public void Destruct()
        {
            _container = null;
            _textMesh = null;
        }

        public int CountChars()
        {
            return _textMesh.maxChars;
        }

        public void SetColor(Color color)
        {
            // Guards on the mesh rather than on _isInit, so once Destruct has cleared the mesh the
            // call is ignored.
            if (_textMesh == null) return;
            _textMesh.color = color;
            _textMesh.Commit();
        }

        public void SetActive(bool value)
        {
            if (!_isInit)
                return;
            GOManager.SetActive(_container, value);
        }

        public GameObject GetContainer()
        {
            return _container;
        }

        public void SetMaxChars(int max)
        {
            _textMesh.maxChars = max;
        }

        public tk2dTextMesh GetTextMesh()
        {
            return _textMesh;
        }
    }
}
