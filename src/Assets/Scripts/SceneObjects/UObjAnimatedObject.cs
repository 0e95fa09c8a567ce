/*
 * An empty subclass of UObjectBase; all behaviour comes from the base.
 */
namespace Assets.Scripts.SceneObjects
{
    public class UObjAnimatedObject : UObjectBase
    {
    }
}
