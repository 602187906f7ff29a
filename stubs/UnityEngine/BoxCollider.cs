// Stand-in for Unity: a collider; there is no physics.
namespace UnityEngine;

public class BoxCollider : Component
{
}
