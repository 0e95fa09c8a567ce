using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Controllers.Objects.NeonDancefloor
{
    /// <summary>
    /// The neon dance floor: plays the animations of NeonDfData.AllAnims() one after another, in
    /// their order and over again, on its 7×7 boxes, each frame for the animation's Speed in fixed
    /// ticks.
    /// </summary>
    public class NeonDancefloor : MonoBehaviour
    {
        public const int Size = 7;

        /// <summary>
        /// The boxes of the floor, [row, column], taken row by row from its children.
        /// </summary>
        public static NeonDfBox[,] HardwareList;

        private List<NeonDfAnim> _anims;
        private int _animIndex;
        private int _frameIndex;
        private int _ticks;

        void Start()
        {
            var boxes = GetComponentsInChildren<NeonDfBox>();
            HardwareList = new NeonDfBox[Size, Size];
            for (var i = 0; i < boxes.Length; i++)
            {
                HardwareList[i / Size, i % Size] = boxes[i];
            }
            _anims = NeonDfData.AllAnims();
        }

        void FixedUpdate()
        {
            var anim = _anims[_animIndex];
            if (_ticks == 0)
            {
                ShowFrame(anim.Frames[_frameIndex]);
            }
            _ticks++;
            if (_ticks < anim.Speed)
            {
                return;
            }
            _ticks = 0;
            _frameIndex++;
            if (_frameIndex == anim.Frames.Count)
            {
                _frameIndex = 0;
                _animIndex = (_animIndex + 1) % _anims.Count;
            }
        }

        private void ShowFrame(NeonDfBox.LightEn[,] frame)
        {
            for (var y = 0; y < Size; y++)
            {
                for (var x = 0; x < Size; x++)
                {
                    HardwareList[y, x].SetLight(frame[y, x]);
                }
            }
        }
    }
}
