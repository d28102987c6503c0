// Stand-in for Unity's sound, animation and effects (UnityEngine): AudioClip, AudioSource, Animator
// and ParticleSystem. Nothing plays; an AudioSource keeps the clip, loop and volume the scripts set.

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1;

        public void Play() { }
        public void PlayDelayed(float delay) { }
        public void Stop() { }
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) { }
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
        public void Stop() { }
    }
}
