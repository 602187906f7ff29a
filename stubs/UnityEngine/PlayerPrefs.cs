// Stand-in for Unity: preferences kept across runs in a plain file of "key=value" lines under
// Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class PlayerPrefs
{
    static string path { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

    static Dictionary<string, int> Read()
    {
        if (!File.Exists(path)) {
            return new Dictionary<string, int>();
        }
        return File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
    }

    static void Write(Dictionary<string, int> prefs)
    {
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
    }

    public static int GetInt(string key)
    {
        return GetInt(key, 0);
    }

    public static int GetInt(string key, int defaultValue)
    {
        int value;
        return Read().TryGetValue(key, out value) ? value : defaultValue;
    }

    /// <summary>
    /// Each SetInt rewrites the whole file at once, where Unity writes its preferences to disk on
    /// quit or on PlayerPrefs.Save.
    /// </summary>
    public static void SetInt(string key, int value)
    {
        Dictionary<string, int> prefs = Read();
        prefs[key] = value;
        Write(prefs);
    }

    public static void DeleteAll()
    {
        Write(new Dictionary<string, int>());
    }
}
