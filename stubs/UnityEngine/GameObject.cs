// Stand-in for Unity: an object of the scene, with its components. The Find calls see active
// objects of the scene only.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    public string name;

    public string tag;

    public bool active = true;

    internal readonly List<Component> components = new List<Component>();

    public GameObject(string name) : this(name, true)
    {
    }

    // An object outside the scene, such as a loaded resource, is not found until it is instantiated.
    internal GameObject(string name, bool inScene)
    {
        this.name = name;
        AddComponent(typeof(Transform));
        if (inScene) {
            Engine.objects.Add(this);
        }
    }

    public GameObject gameObject { get { return this; } }

    public Transform transform { get { return (Transform)GetComponent(typeof(Transform)); } }

    public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

    public virtual Component GetComponent(Type type)
    {
        return components.Find(type.IsInstanceOfType);
    }

    public virtual Component GetComponent(string type)
    {
        return components.Find(component => component.GetType().Name == type);
    }

    /// <summary>
    /// Unlike Unity, adding a script here runs no Awake.
    /// </summary>
    public virtual Component AddComponent(Type componentType)
    {
        Component component = (Component)Activator.CreateInstance(componentType);
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public virtual Component AddComponent(string className)
    {
        return AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(className)).First(type => type != null));
    }

    /// <summary>
    /// Here a tag that is not defined gives null, unlike Unity, which throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag)
    {
        return Engine.objects.Find(found => found.active && found.tag == tag);
    }

    public static GameObject[] FindGameObjectsWithTag(string tag)
    {
        return Engine.objects.FindAll(found => found.active && found.tag == tag).ToArray();
    }

    /// <summary>
    /// The name must match whole; unlike Unity's Find, a '/' here marks no path of parents.
    /// </summary>
    public static GameObject Find(string name)
    {
        return Engine.objects.Find(found => found.active && found.name == name);
    }

    public static GameObject CreatePrimitive(PrimitiveType type)
    {
        GameObject primitive = new GameObject(type.ToString());
        primitive.AddComponent(typeof(Renderer));
        primitive.AddComponent(typeof(BoxCollider));
        return primitive;
    }
}
