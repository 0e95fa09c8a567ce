using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Workshop;
using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// The editor overlay of a navigation target (prefab Workshop/WsTargetLayer, a child of the
    /// target): its "add to path" button adds the node to the selected NPC spawners' steps.
    /// </summary>
    public class WsTargetLayer
    {
        private readonly TargetMono _target;
        private readonly GameObject _addButton;

        public WsTargetLayer(TargetMono target)
        {
            _target = target;
            var clip = GOManager.LoadFromResources("Workshop/WsTargetLayer", target.gameObject);
            _addButton = clip.GetChildByName("AddButton");
            EventDelegate.Add(_addButton.GetComponent<UIButton>().onClick, AddAction);
            AddButtonVisible(false);
        }

        public void AddButtonVisible(bool visible)
        {
            _addButton.SetActive(visible);
        }

        private void AddAction()
        {
            WindowsController.Instance.TrackCharacterWindow.AddNodeAction(_target.name);
        }
    }
}
