// Stand-in for Unity: an asset that only the renderer or the sound device would use.
namespace UnityEngine;

public class Texture2D : Object
{
}
