// Stand-in for Unity: the device's gyroscope, switched on and off; it reads nothing.
namespace UnityEngine;

public class Gyroscope
{
    public bool enabled;
}
