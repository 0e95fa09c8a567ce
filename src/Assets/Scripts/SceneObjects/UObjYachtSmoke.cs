using Assets.Scripts.Core.ParticlesSystem;

namespace Assets.Scripts.SceneObjects
{
    public class UObjYachtSmoke : UObjectBase
    {
        /// <summary>
        /// The yacht starts to smoke: the emitters of the clip play.
        /// </summary>
        public void ActivateTrap()
        {
            foreach (var emitter in Clip.GetComponentsInChildren<ZennerelEmitter>())
                emitter.PlayEmitter();
        }
    }
}
