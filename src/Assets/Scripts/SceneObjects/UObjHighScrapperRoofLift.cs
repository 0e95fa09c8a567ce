/*
 * Declares an empty scene-object type that adds nothing to UObjectBase.
 */
namespace Assets.Scripts.SceneObjects
{
    public class UObjHighScrapperRoofLift : UObjectBase
    {
    }
}
