using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part, which Unity and the scene file do: builds what the menu scene holds, runs Game's
/// Start, and clicks Game's methods as buttons of Unity's UI. Every level loads this scene, as every
/// level's camera carries Game.
/// </summary>
public static class Scene
{

    public static Game game;

    static string[] words;

    /// <summary>
    /// A new run. The words pc, life and life2 set those fields of Game.
    /// </summary>
    public static void Load(params string[] arguments)
    {
        words = arguments;
        Engine.Reset();
        Engine.loadScene = level => Build();
        Build();
    }

    static void Build()
    {
        GameObject player = new GameObject("Player") { tag = "Player" };
        player.AddComponent(typeof(BoxCollider));
        GameObject mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
        mainCamera.AddComponent(typeof(Camera));
        mainCamera.AddComponent(typeof(AudioSource));
        ((SmoothMouseOrbit)mainCamera.AddComponent(typeof(SmoothMouseOrbit))).target = player.transform;
        game = (Game)mainCamera.AddComponent(typeof(Game));
        new GameObject("Sun") { tag = "Sun" }.AddComponent(typeof(Renderer));
        new GameObject("Text") { tag = "Text" };
        new GameObject("Generator");
        foreach (string color in new[] { "White", "Red", "Green", "Blue", "Rainbow" }) {
            ((TrailRenderer)new GameObject(color + " trail") { tag = color }.AddComponent(typeof(TrailRenderer))).time = 60;
        }
        // Every public field gets its object; of the panels and warnings only the intro shows.
        foreach (FieldInfo field in typeof(Game).GetFields(BindingFlags.Public | BindingFlags.Instance)) {
            if (field.FieldType == typeof(GameObject)) {
                bool hidden = (field.Name.EndsWith("Tree") || field.Name.EndsWith("Warning")) && field.Name != "introTree";
                field.SetValue(game, new GameObject(field.Name) { active = !hidden });
            } else if (typeof(Component).IsAssignableFrom(field.FieldType)) {
                field.SetValue(game, new GameObject(field.Name).AddComponent(field.FieldType));
            } else if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType)) {
                field.SetValue(game, Activator.CreateInstance(field.FieldType));
            } else if (field.FieldType == typeof(bool)) {
                field.SetValue(game, words.Contains(field.Name));
            }
        }
        game.StartCoroutine_Auto(game.Start());
    }

    /// <summary>
    /// The panels that show, by the names of Game's fields.
    /// </summary>
    public static string Panels()
    {
        return string.Join(" ", typeof(Game).GetFields().Where(field => field.Name.EndsWith("Tree") && GameObject.Find(field.Name) != null).Select(field => field.Name));
    }

    /// <summary>
    /// Clicks the button whose target is Game's method, then one frame runs. As in Unity's UI, a
    /// click does nothing while the EventSystem is destroyed or inactive; then it returns false.
    /// </summary>
    public static bool Click(string method)
    {
        bool heard = GameObject.Find("EVENTSYSTEM") != null;
        if (heard) {
            object routine = typeof(Game).GetMethod(method, Type.EmptyTypes).Invoke(game, null);
            if (routine is IEnumerator) {
                game.StartCoroutine_Auto((IEnumerator)routine);
            }
        }
        Engine.Frame();
        return heard;
    }
}
