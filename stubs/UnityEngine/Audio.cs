// Stand-in for the Unity engine: audio is recorded by clip name, nothing sounds.
namespace UnityEngine;

/// <summary>
/// A blank placeholder for a sound, known by its name.
/// </summary>
public class AudioClip
{
    public string name;

    public AudioClip(string name)
    {
        this.name = name;
    }
}

public class AudioSource : Component
{
    /// <summary>
    /// The names of the clips played by every source, in order, until the host clears it.
    /// </summary>
    public static readonly List<string> played = new List<string>();

    public AudioClip clip;

    public void Play()
    {
        played.Add(clip.name);
    }

    public void PlayOneShot(AudioClip clip)
    {
        played.Add(clip.name);
    }

    /// <summary>
    /// Nothing sounds here, so there is nothing to cut.
    /// </summary>
    public void Stop()
    {
    }
}
