// Stand-in for Unity: the clock that Engine's frame loop advances.
namespace UnityEngine;

public static class Time
{
    public static float deltaTime;

    public static float timeScale = 1;
}
