// Stand-in for Unity: a renderer; nothing is drawn, its state is kept.
namespace UnityEngine;

public class Renderer : Component
{
    public Material material = new Material();

    public bool enabled { get { return on; } set { on = value; } }
}
