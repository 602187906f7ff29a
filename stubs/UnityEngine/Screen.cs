// Stand-in for Unity: the screen and the cursor; there is no window.
namespace UnityEngine;

public static class Screen
{
    public static bool lockCursor;

    public static int width = 1280;

    public static int height = 720;
}
