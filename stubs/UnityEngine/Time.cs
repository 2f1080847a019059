// Stand-in for Unity's Time: frame time advanced by EngineHost.Step.
namespace UnityEngine
{
    public static class Time
    {
        // Summed in double so that long runs keep whole seconds exact enough.
        internal static double timeValue;
        private static float delta;

        public static float deltaTime => delta;
        public static float smoothDeltaTime => delta;
        public static float time => (float)timeValue;
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            delta = dt;
            timeValue += dt;
            frameCount++;
        }

        internal static void Reset()
        {
            delta = 0f;
            timeValue = 0;
            frameCount = 0;
        }
    }
}
