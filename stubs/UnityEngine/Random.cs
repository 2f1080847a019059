// Stand-in for UnityEngine.Random: Unity's ranges, seedable for repeatable runs.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        // [0, 1] with both ends included, as Unity's.
        public static float value => generator.Next(0, (1 << 24) + 1) / (float)(1 << 24);

        // Max included.
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (maxInclusive - minInclusive) * value;
        }

        // Max excluded; an empty range gives min.
        public static int Range(int minInclusive, int maxExclusive)
        {
            return maxExclusive <= minInclusive ? minInclusive : generator.Next(minInclusive, maxExclusive);
        }
    }
}
