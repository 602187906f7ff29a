// Stand-in for Unity: a component that can be switched off.
namespace UnityEngine;

public class Behaviour : Component
{
    public bool enabled { get { return on; } set { on = value; } }
}
