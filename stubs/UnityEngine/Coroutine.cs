// Stand-in for Unity: a running coroutine, its owner and when it is due to resume.
using System.Collections;

namespace UnityEngine;

sealed class Coroutine
{
    internal MonoBehaviour owner;

    internal IEnumerator body;

    internal double due;
}
