// Stand-in for Unity's sound, animation and effects (UnityEngine): AudioClip, AudioSource, Animator
// and ParticleSystem. Nothing plays; they keep the state the scripts set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void PlayDelayed(float delay) => isPlaying = true;
        public void Stop() => isPlaying = false;

        /// <summary>A one-shot sound leaves the source's own clip and state alone.</summary>
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Animator : Behaviour
    {
        /// <summary>The triggers set so far, in order (stand-in only).</summary>
        public List<string> triggers { get; } = new List<string>();

        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}
