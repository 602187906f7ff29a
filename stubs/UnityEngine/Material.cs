// Stand-in for Unity: a material, of which only the colour is kept.
namespace UnityEngine;

public class Material : Object
{
    public Color color = Color.white;
}
