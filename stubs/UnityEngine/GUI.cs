// Stand-in for Unity: immediate-mode GUI state; there is no renderer, so nothing is drawn.
namespace UnityEngine;

public static class GUI
{
    public static Color color = Color.white;

    public static int depth;

    public static void DrawTexture(Rect position, Texture2D image)
    {
    }
}
