// Stand-in for Unity: the engine's own part, which Unity keeps to itself and the host (example/)
// drives here: the scene, the coroutines, the frame loop and the level loads.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public static class Engine
{
    // Seconds a frame lasts at a timeScale of 1.
    public const float step = 0.02f;

    internal static readonly List<GameObject> objects = new List<GameObject>();

    internal static readonly List<Object> doomed = new List<Object>();

    static readonly List<Coroutine> routines = new List<Coroutine>();

    // Scaled time since the start.
    static double time;

    internal static string pending;

    // The last level loaded, the last address opened, and whether the application quit.
    public static string level;

    public static string url;

    public static bool quit;

    // Builds the scene of a level; set by the host.
    public static Action<string> loadScene;

    // A new run: an empty scene and the engine's state as at start-up.
    public static void Reset()
    {
        Clear();
        time = 0;
        pending = level = url = null;
        quit = false;
        Time.timeScale = 1;
        Screen.lockCursor = false;
        Input.gyro.enabled = false;
        SystemInfo.supportsGyroscope = true;
        QualitySettings.level = 0;
    }

    static void Clear()
    {
        objects.Clear();
        doomed.Clear();
        routines.Clear();
    }

    // Runs a coroutine at once up to its first yield.
    internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
    {
        Coroutine routine = new Coroutine { owner = owner, body = body };
        routines.Add(routine);
        Resume(routine);
    }

    static void Resume(Coroutine routine)
    {
        if (!routine.body.MoveNext()) {
            routines.Remove(routine);
            return;
        }
        // Any other yield waits for the next frame.
        WaitForSeconds wait = routine.body.Current as WaitForSeconds;
        routine.due = time + (wait == null ? 0 : wait.seconds);
    }

    internal static void Remove(Object target)
    {
        GameObject removed = target as GameObject;
        if (removed != null) {
            objects.Remove(removed);
            routines.RemoveAll(routine => routine.owner.gameObject == removed);
        } else {
            Component component = (Component)target;
            component.gameObject.components.Remove(component);
            routines.RemoveAll(routine => routine.owner == component);
        }
    }

    // One frame: the clock moves, the coroutines of inactive objects stop, due ones resume (each at
    // most once, so a wait shorter than a frame lasts one), Update and OnGUI run, deferred Destroy
    // calls and a level load are done.
    public static void Frame()
    {
        Time.deltaTime = step * Time.timeScale;
        time += Time.deltaTime;
        routines.RemoveAll(routine => !routine.owner.gameObject.active);
        foreach (Coroutine routine in routines.ToArray()) {
            if (routines.Contains(routine) && routine.due <= time + 1e-6) {
                Resume(routine);
            }
        }
        Send("Update");
        Send("OnGUI");
        foreach (Object target in doomed.ToArray()) {
            Remove(target);
        }
        doomed.Clear();
        if (pending != null) {
            level = pending;
            pending = null;
            Console.WriteLine("Loaded level " + level);
            Clear();
            loadScene(level);
        }
    }

    // Runs the frames of so many seconds at a timeScale of 1.
    public static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / step); frame++) {
            Frame();
        }
    }

    static void Send(string message)
    {
        foreach (GameObject target in objects.FindAll(found => found.active)) {
            foreach (Component component in target.components.ToArray()) {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && behaviour.enabled) {
                    behaviour.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(behaviour, null);
                }
            }
        }
    }
}
