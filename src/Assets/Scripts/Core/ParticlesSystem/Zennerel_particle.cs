using UnityEngine;

namespace Assets.Scripts.Core.ParticlesSystem
{
    /// <summary>
    /// One particle of a ZennerelEmitter, with its copy of the particle settings.
    /// </summary>
    public class Zennerel_particle : MonoBehaviour
    {
        public ParticleData PartData = new ParticleData();
    }
}
