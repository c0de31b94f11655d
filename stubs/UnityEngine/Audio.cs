// Stands in for the Unity engine: audio as plain state (AudioClip, AudioSource, AudioListener); no sound is made.
using System;

namespace UnityEngine
{
    public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, IT = 10, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21, XMA = 22, VAG = 23, AUDIOQUEUE = 24 }
    public enum AudioDataLoadState { Unloaded = 0, Loading = 1, Loaded = 2, Failed = 3 }

    public sealed class AudioClip : Object
    {
        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }
        public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }
        public AudioDataLoadState loadState { get; internal set; } = AudioDataLoadState.Loaded;
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        float _startedAt = -1f, _pausedAt = -1f;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public float panStereo { get; set; }
        public float time { get { return _startedAt < 0 ? 0f : (_pausedAt >= 0 ? _pausedAt : Time.time) - _startedAt; } }
        // playing until the clip's length has passed (for ever when looping)
        public bool isPlaying { get { return _startedAt >= 0 && _pausedAt < 0 && clip != null && (loop || Time.time - _startedAt < clip.length); } }
        public void Play() { _startedAt = Time.time; _pausedAt = -1f; }
        /// <summary>
        /// The delay is ignored; Unity starts the clip after it.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void Stop() { _startedAt = -1f; _pausedAt = -1f; }
        public void Pause() { if (_startedAt >= 0 && _pausedAt < 0) _pausedAt = Time.time; }
        public void UnPause() { if (_pausedAt >= 0) { _startedAt += Time.time - _pausedAt; _pausedAt = -1f; } }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }
}
