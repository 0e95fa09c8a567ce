/*
 * A UObjectBase subclass that declares no fields, methods or overrides.
 */
namespace Assets.Scripts.SceneObjects
{
    public class UObjOutsideFlyRightToLeft : UObjectBase
    {
    }
}
