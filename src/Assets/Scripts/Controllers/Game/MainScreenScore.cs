using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The kill counter of the level screen: the civilians killed out of the level's total, as
    /// "killed/total".
    /// </summary>
    public class MainScreenScore : MonoBehaviour
    {
        private tk2dTextMesh _counterText;
        private int _totalNpcCount;

        /// <summary>
        /// Must run before the first NPC is counted; the counter starts at 0/0.
        /// </summary>
        public void Init()
        {
            _counterText = GOManager.GetChildByName(gameObject, "CounterText").GetComponent<tk2dTextMesh>();
            UpdateScore();
        }

        public void IncreaseTotalNpcCount(int count)
        {
            _totalNpcCount += count;
        }

        public void UpdateScore()
        {
            _counterText.text = GameController.Instance.KilledCount + "/" + _totalNpcCount;
            _counterText.Commit();
        }
    }
}
