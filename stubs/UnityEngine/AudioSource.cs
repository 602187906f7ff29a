// Stand-in for Unity: an audio source; there is no sound device, so nothing is heard.
namespace UnityEngine;

public class AudioSource : Behaviour
{
    float level = 1;

    public bool playOnAwake;

    public float volume { get { return level; } set { level = Mathf.Clamp01(value); } }

    public virtual void PlayOneShot(AudioClip clip)
    {
    }
}
