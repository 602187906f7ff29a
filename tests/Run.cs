using System;
using System.IO;
using Xunit;

// The engine's state is one for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share beside the example's scene.
/// </summary>
public static class Run
{

    /// <summary>
    /// Points the preferences and screenshots at a new, empty folder.
    /// </summary>
    public static string NewDataFolder()
    {
        string folder = Directory.CreateTempSubdirectory("game-test-").FullName;
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
        return folder;
    }
}
