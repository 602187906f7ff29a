// Stand-in for Unity: random numbers.
namespace UnityEngine;

public static class Random
{
    static readonly System.Random source = new System.Random();

    // The upper bound is left out.
    public static int Range(int min, int max)
    {
        return source.Next(min, max);
    }

    public static float Range(float min, float max)
    {
        return min + (float)source.NextDouble() * (max - min);
    }
}
