// Stand-in for Unity: the base of what a scene holds. Destroy waits for the end of the frame.
namespace UnityEngine;

public class Object
{
    public static void Destroy(Object obj)
    {
        if (obj != null) {
            Engine.doomed.Add(obj);
        }
    }

    public static void DestroyImmediate(Object obj)
    {
        if (obj != null) {
            Engine.Remove(obj);
        }
    }

    public static Object Instantiate(Object original)
    {
        GameObject prefab = (GameObject)original;
        return new GameObject(prefab.name + "(Clone)") { tag = prefab.tag };
    }
}
