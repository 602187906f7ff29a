// Stand-in for Unity: a script; the frame loop (Engine) calls its Update and OnGUI, if it has them.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    public virtual void StartCoroutine_Auto(IEnumerator routine)
    {
        Engine.StartCoroutine(this, routine);
    }
}
