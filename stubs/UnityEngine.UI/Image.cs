// Stand-in for Unity's UI: an image; nothing draws it.
namespace UnityEngine.UI;

public class Image : Component
{
}
