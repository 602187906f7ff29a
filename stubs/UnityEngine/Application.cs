// Stand-in for Unity: the application. A level load is left for the host (Engine) to carry out; an
// address opened, a quit and a screenshot (a blank image file) are recorded and printed.
using System;
using System.IO;

namespace UnityEngine;

public static class Application
{
    // The data folder: the variable PERSISTENT_DATA_PATH, else a folder of the user's.
    public static string persistentDataPath {
        get { return Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game"); }
    }

    public static void LoadLevel(string name)
    {
        Engine.pending = name;
    }

    public static void LoadLevel(int index)
    {
        Engine.pending = index.ToString();
    }

    public static void Quit()
    {
        Engine.quit = true;
        Console.WriteLine("Quit");
    }

    public static void OpenURL(string url)
    {
        Engine.url = url;
        Console.WriteLine("Opened " + url);
    }

    public static void CaptureScreenshot(string filename)
    {
        string file = Path.Combine(persistentDataPath, filename);
        Directory.CreateDirectory(persistentDataPath);
        File.WriteAllBytes(file, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgABSK+kcQAAAABJRU5ErkJggg=="));
        Console.WriteLine("Screenshot written to " + file);
    }
}
