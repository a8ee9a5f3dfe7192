// Stand-in for UnityEngine.Random (Unity engine): seeded random numbers (int Range excludes its top).
namespace UnityEngine
{
    public static class Random
    {
        const int DefaultSeed = 12345;
        static System.Random rng = new System.Random(DefaultSeed);

        internal static void ResetState() { rng = new System.Random(DefaultSeed); }

        // min inclusive, max exclusive (min when they are equal; (max, min] when max is below min, as in Unity).
        public static int Range(int min, int max) => min <= max ? min + rng.Next(max - min) : min - rng.Next(min - max);
        // Both ends inclusive.
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }
}
