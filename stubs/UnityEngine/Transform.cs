// Stand-in for Unity: where an object stands, with no parent or children.
namespace UnityEngine;

public class Transform : Component
{
    public Vector3 position;

    public Vector3 localEulerAngles;

    public Vector3 localScale = new Vector3(1, 1, 1);
}
