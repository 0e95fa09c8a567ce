namespace Assets.Scripts.SceneObjects
{
    public class UObjYachtSmoke : UObjectBase
    {
    }
}
