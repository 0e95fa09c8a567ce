// Stand-in for the 2D Toolkit sprite animator and its clip library: remembers the clip it was asked to play, its speed and whether it plays.
using System;
using UnityEngine;

[Serializable]
public class tk2dSpriteAnimationClip
{
    public string name;
}

public class tk2dSpriteAnimation : MonoBehaviour
{
    public tk2dSpriteAnimationClip[] clips = new tk2dSpriteAnimationClip[0];
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public tk2dSpriteAnimation Library;
    public string CurrentClipName;
    public float ClipFps;

    public bool Playing { get; private set; }

    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;

    /// <summary>
    /// The library's clip of the name last played; null when there is none.
    /// </summary>
    public tk2dSpriteAnimationClip CurrentClip
    {
        get { return CurrentClipName == null ? null : GetClipByName(CurrentClipName); }
    }

    /// <summary>
    /// Null when the animator has no library or the library has no clip of that name.
    /// </summary>
    public tk2dSpriteAnimationClip GetClipByName(string name)
    {
        if (Library == null)
            return null;
        return Array.Find(Library.clips, clip => clip.name == name);
    }

    public void Play()
    {
        Playing = true;
    }

    public void Play(string clipName)
    {
        CurrentClipName = clipName;
        Playing = true;
    }

    public void Stop()
    {
        Playing = false;
    }
}
