// Stand-in for Unity: float maths.
namespace UnityEngine;

public static class Mathf
{
    public static float Clamp01(float value)
    {
        return value < 0 ? 0 : value > 1 ? 1 : value;
    }
}
