// Stand-in for Unity: what the device has. It has a gyroscope unless the host says otherwise.
namespace UnityEngine;

public static class SystemInfo
{
    public static bool supportsGyroscope = true;
}
