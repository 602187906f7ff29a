// Stand-in for UnityScript's runtime: Game.cs names the namespace UnityScript.Lang in a `using` and
// calls nothing of it. A namespace reaches another assembly only through a type, hence this one.
namespace UnityScript.Lang;

static class Lang
{
}
