using UnityEngine;

namespace Assets.Scripts.Controllers.Objects.NeonDancefloor
{
    /// <summary>
    /// One tile of the neon dance floor; it shows a light by playing its animator's clip of that
    /// light's name.
    /// </summary>
    public class NeonDfBox : MonoBehaviour
    {
        public enum LightEn
        {
            None,
            White,
            Pink,
            Pink25,
            Pink50,
            Pink75,
            Green,
            Green25,
            Green50,
            Green75,
            Blue
        }

        public void SetLight(LightEn light)
        {
            GetComponent<tk2dSpriteAnimator>().Play(light.ToString());
        }
    }
}
