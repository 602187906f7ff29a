// Stand-in for Unity: loads a resource of the project, a plain file of "key=value" lines (name,
// tag) in Resources/ beside the program, as an object outside the scene.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class Resources
{
    public static Object Load(string path)
    {
        var keys = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt"))
            .Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
        return new GameObject(keys["name"], false) { tag = keys["tag"] };
    }
}
