namespace Assets.Scripts.SceneObjects
{
    public class UObjYachtWindowsLights : UObjectBase
    {
    }
}
