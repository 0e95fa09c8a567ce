// Stand-in for the 2D Toolkit sprite animator and its clip library: remembers the clip it was asked to play, its speed and whether it plays;
// a clip of its library played once completes after its frames at its fps (AnimationCompleted).
using System;
using UnityEngine;

[Serializable]
public class tk2dSpriteAnimationClip
{
    public enum WrapMode
    {
        Loop,
        Once
    }

    public string name;
    public float fps = 30f;
    // The number of frames; the stand-in keeps no sprite for them.
    public int frameCount = 1;
    public WrapMode wrapMode = WrapMode.Loop;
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

    // Plays CurrentClipName, the clip the animator holds, at Start.
    public bool playAutomatically;

    public bool Playing { get; private set; }

    float clipTime;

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
        clipTime = 0f;
    }

    public void Stop()
    {
        Playing = false;
    }

    void Start()
    {
        if (playAutomatically && CurrentClipName != null)
            Play(CurrentClipName);
    }

    void Update()
    {
        tk2dSpriteAnimationClip clip = CurrentClip;
        if (!Playing || clip == null || clip.wrapMode != tk2dSpriteAnimationClip.WrapMode.Once)
            return;
        clipTime += Time.deltaTime;
        if (clipTime < clip.frameCount / clip.fps)
            return;
        Playing = false;
        if (AnimationCompleted != null)
            AnimationCompleted(this, clip);
    }
}
