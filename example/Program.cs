using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the menu scene and reads typed lines: "wait S" runs the frames of S seconds, any other line
/// clicks the button of Game's method of that name. After each line, one line of what the screen shows.
/// </summary>
public class Program
{

    public static void Main(string[] args)
    {
        Scene.Load(args);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) {
            line = line.Trim();
            if (line.StartsWith("wait ")) {
                Engine.Run(float.Parse(line.Substring(5), CultureInfo.InvariantCulture));
            } else if (typeof(Game).GetMethod(line, Type.EmptyTypes) == null) {
                Console.WriteLine("No button calls " + line);
            } else if (!Scene.Click(line)) {
                Console.WriteLine("Ignored: input is off (" + line + ")");
            }
            if (!Engine.quit) {
                Console.WriteLine(Shown());
            }
        }
    }

    static string Shown()
    {
        Game game = Scene.game;
        var texts = typeof(Game).GetFields().Where(field => field.FieldType == typeof(Text)).Select(field => (Text)field.GetValue(game))
            .Where(text => !string.IsNullOrEmpty(text.text)).Select(text => text.gameObject.name + " \"" + text.text.Replace("\n", " ") + "\"");
        return string.Format(CultureInfo.InvariantCulture, "[screen] panels: {0} | texts: {1} | alpha {2:0.###} | fov {3} | music {4:0.##} | timeScale {5} | cursor {6} | AImenu {7} | Trailer {8}",
            Scene.Panels(), string.Join(", ", texts), Game.alpha, game.camera.fieldOfView, game.menuMusic.volume, Time.timeScale,
            Screen.lockCursor ? "locked" : "free", GameObject.FindGameObjectsWithTag("AImenu").Length, GameObject.FindGameObjectsWithTag("Trailer").Length);
    }
}
