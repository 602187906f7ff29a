// Stand-in for Unity: a part of a GameObject, found through it.
namespace UnityEngine;

public class Component : Object
{
    internal bool on = true;

    public GameObject gameObject { get; internal set; }

    // As in Unity, the whole object's flag, not the component's own.
    public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

    public Transform transform { get { return gameObject.transform; } }

    public Camera camera { get { return (Camera)gameObject.GetComponent(typeof(Camera)); } }

    public AudioSource audio { get { return (AudioSource)gameObject.GetComponent(typeof(AudioSource)); } }

    public virtual Component GetComponent(string type)
    {
        return gameObject.GetComponent(type);
    }
}
