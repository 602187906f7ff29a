// Stand-in for Unity: a camera; nothing is rendered, its field of view is kept.
namespace UnityEngine;

public class Camera : Behaviour
{
    public float fieldOfView = 60;
}
