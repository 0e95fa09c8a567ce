using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The kill counter of the level screen: the civilians killed out of the level's total, as
    /// "killed/total"; beside it the level's score with the last points won, and the running combo.
    /// </summary>
    public class MainScreenScore : MonoBehaviour
    {
        private tk2dTextMesh _counterText;
        private tk2dTextMesh _scoreText;
        private tk2dTextMesh _awardText;
        private tk2dTextMesh _comboText;
        private int _totalNpcCount;

        /// <summary>
        /// Must run before the first NPC is counted; the counter starts at 0/0, the score at the
        /// level's score, and no combo shows.
        /// </summary>
        public void Init()
        {
            _counterText = GOManager.GetChildByName(gameObject, "CounterText").GetComponent<tk2dTextMesh>();
            _scoreText = GOManager.GetChildByName(gameObject, "ScoreText").GetComponent<tk2dTextMesh>();
            _awardText = GOManager.GetChildByName(gameObject, "AwardText").GetComponent<tk2dTextMesh>();
            _comboText = GOManager.GetChildByName(gameObject, "ComboText").GetComponent<tk2dTextMesh>();
            UpdateScore();
            SetText(_scoreText, GameController.Instance.Score.ToString());
            SetText(_awardText, string.Empty);
            _comboText.gameObject.SetActive(false);
        }

        public void IncreaseTotalNpcCount(int count)
        {
            _totalNpcCount += count;
        }

        public void UpdateScore()
        {
            SetText(_counterText, GameController.Instance.KilledCount + "/" + _totalNpcCount);
        }

        /// <summary>
        /// Shows the level's score and the label of the points just won, as "LABEL +points".
        /// </summary>
        public void ShowScore(int score, string label, int points)
        {
            SetText(_scoreText, score.ToString());
            SetText(_awardText, (label + " +" + points).ToUpper());
        }

        /// <summary>
        /// Shows the combo as "LABEL Xcount" from its second kill on; a combo of one kill hides it.
        /// </summary>
        public void ShowCombo(string label, int count)
        {
            _comboText.gameObject.SetActive(count > 1);
            SetText(_comboText, (label + " x" + count).ToUpper());
        }

        private static void SetText(tk2dTextMesh mesh, string text)
        {
            mesh.text = text;
            mesh.Commit();
        }
    }
}
