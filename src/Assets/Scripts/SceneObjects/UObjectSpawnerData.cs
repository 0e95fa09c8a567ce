using Assets.Scripts.Controllers.UObjects;

namespace Assets.Scripts.SceneObjects
{
    /// <summary>
    /// What a usable object was spawned with: its game type and construction data.
    /// </summary>
    public class UObjectSpawnerData
    {
        public string GameType;
        public UObjectContructorData ConstuctData = new UObjectContructorData();
    }
}
