// Stand-in for Unity: the shapes CreatePrimitive makes.
namespace UnityEngine;

public enum PrimitiveType
{
    Cube
}
