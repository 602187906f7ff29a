// Stand-in for Unity: a coroutine's wait in scaled time (Engine resumes it).
namespace UnityEngine;

public class WaitForSeconds
{
    internal readonly float seconds;

    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}
