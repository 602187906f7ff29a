// Stand-in for Unity: Game.cs only declares a field of this type.
namespace UnityEngine;

public struct Quaternion
{
}
