namespace Assets.Scripts.SceneObjects
{
    public class UObjYachtWindowsLights : UObjectBase
    {
        /// <summary>
        /// The window lights of the sinking yacht crack and go out: the clip plays its "Crack"
        /// animation.
        /// </summary>
        public void CrackLigths()
        {
            Clip.GetComponent<tk2dSpriteAnimator>().Play("Crack");
        }
    }
}
