// Stand-in for the 2D Toolkit sprite animator: remembers the clip it was asked to play.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
    public string CurrentClipName;

    public void Play(string clipName)
    {
        CurrentClipName = clipName;
    }
}
