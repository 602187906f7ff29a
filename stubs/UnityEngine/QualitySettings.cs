// Stand-in for Unity: the quality level applied; nothing is rendered at it.
namespace UnityEngine;

public static class QualitySettings
{
    internal static int level;

    public static void SetQualityLevel(int index, bool applyExpensiveChanges)
    {
        level = index;
    }

    public static int GetQualityLevel()
    {
        return level;
    }
}
