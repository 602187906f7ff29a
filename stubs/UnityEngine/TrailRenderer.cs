// Stand-in for Unity: a trail, of which only its length in seconds is kept.
namespace UnityEngine;

public class TrailRenderer : Renderer
{
    public float time;
}
