using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is one for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share beside the example's scene. Preferences are written "Key=1,Other key=2".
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

    /// <summary>
    /// A new run of the scene, past Start's first second.
    /// </summary>
    public static void Start(params string[] words)
    {
        Scene.Load(words);
        Engine.Run(1.1f);
    }

    /// <summary>
    /// A new run in English, with the intro played before and these preferences saved.
    /// </summary>
    public static string Menu(string saved, params string[] words)
    {
        string folder = NewDataFolder();
        Save("Lang=1,Intro Played=1," + saved);
        Start(words);
        return folder;
    }

    public static void Save(string prefs)
    {
        foreach (string[] pair in Pairs(prefs)) {
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        }
    }

    public static void AssertSaved(string prefs)
    {
        foreach (string[] pair in Pairs(prefs)) {
            Assert.Equal(pair[0] + "=" + pair[1], pair[0] + "=" + PlayerPrefs.GetInt(pair[0]));
        }
    }

    static string[][] Pairs(string prefs)
    {
        return Array.ConvertAll(prefs.Split(',', StringSplitOptions.RemoveEmptyEntries), pair => pair.Split('='));
    }

    /// <summary>
    /// Clicks each button in turn; each must be heard.
    /// </summary>
    public static void Click(params string[] methods)
    {
        foreach (string method in methods) {
            Assert.True(Scene.Click(method), method + " was not heard");
        }
    }
}
