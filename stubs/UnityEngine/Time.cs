// Engine stand-in: plain replacement for Unity's Time; time advances by StandIn.Engine.Step, not by the clock.
namespace UnityEngine
{
    public static class Time
    {
        internal static double timeD;
        internal static double fixedTimeD;
        internal static bool inFixedStep;
        static double realtime;
        static float delta;
        static float scale = 1f;

        public static float time { get { return (float)(inFixedStep ? fixedTimeD : timeD); } }
        public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : delta; } }
        public static float fixedDeltaTime { get; set; }
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup { get { return (float)realtime; } }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value < 0f ? 0f : value; }
        }

        static Time() { Reset(); }

        internal static void Reset()
        {
            timeD = fixedTimeD = realtime = 0.0;
            delta = 0f;
            scale = 1f;
            fixedDeltaTime = 0.02f;
            frameCount = 0;
            inFixedStep = false;
        }

        internal static void BeginFrame(float step)
        {
            frameCount++;
            delta = step * scale;
            timeD += delta;
            // Here realtimeSinceStartup counts only the unscaled steps given to BeginFrame, unlike
            // Unity, where it follows the wall clock.
            realtime += step;
        }
    }
}
