// Stand-in for Unity: the device's input. As in Unity, the gyroscope is never null, even on a device
// without one (SystemInfo tells that); there is no mouse, so an axis never moves.
namespace UnityEngine;

public static class Input
{
    public static readonly Gyroscope gyro = new Gyroscope();

    public static float GetAxis(string axisName)
    {
        return 0;
    }
}
