// Stand-in for Unity: the device's input. The gyroscope is there unless the host sets it to null;
// there is no mouse, so an axis never moves.
namespace UnityEngine;

public static class Input
{
    public static Gyroscope gyro = new Gyroscope();

    public static float GetAxis(string axisName)
    {
        return 0;
    }
}
