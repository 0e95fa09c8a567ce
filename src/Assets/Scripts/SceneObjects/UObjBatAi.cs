/*
 * Declares a scene-object subclass with no members beyond UObjectBase.
 */
namespace Assets.Scripts.SceneObjects
{
    public class UObjBatAi : UObjectBase
    {
    }
}
