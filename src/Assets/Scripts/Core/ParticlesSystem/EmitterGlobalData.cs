namespace Assets.Scripts.Core.ParticlesSystem
{
    /// <summary>
    /// Settings shared by every emitter: pause and time scale.
    /// </summary>
    public static class EmitterGlobalData
    {
        public static bool FreezeEmmiter;

        /// <summary>
        /// Emitter time advanced per tick; 1 is normal speed.
        /// </summary>
        public static float TimeLapse = 1f;
    }
}
