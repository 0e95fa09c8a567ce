// Stand-in for the SteamManager component of Steamworks.NET: initialises the stand-in SteamAPI and runs its callbacks every frame.
using UnityEngine;

public class SteamManager : MonoBehaviour
{
    private static bool _initialized;

    public static bool Initialized
    {
        get { return _initialized; }
    }

    private void Awake()
    {
        _initialized = Steamworks.SteamAPI.Init();
    }

    private void Update()
    {
        if (_initialized)
            Steamworks.SteamAPI.RunCallbacks();
    }

    private void OnDestroy()
    {
        if (_initialized)
            Steamworks.SteamAPI.Shutdown();
        _initialized = false;
    }
}
