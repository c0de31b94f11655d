/*
 * Plays one background music track, streamed as MP3 from StreamingAssets, and fades between
 * tracks. playMusic starts an asynchronous WWW load that Update polls each frame. When the clip is
 * ready, Update either plays it at once or fades the current track out first and swaps the new one
 * in from the fade's completion callback. Volume is the product of a per-track volume, a global
 * volume and a fade factor, and Update advances fades through the fade fields that doFade sets.
 * Start creates the AudioSource, so every member that touches it requires Start to have run.
 */
using Lanmefen.Logging;
using Slingshot.Audio.Config;
using System;
using System.IO;
using UnityEngine;

namespace Slingshot.Audio
{
    public class GameMusicPlayer : MonoBehaviour
    {
        /// <summary>
        /// Child AudioSource created in Start; all playback goes through it.
        /// </summary>
        private AudioSource _musicSource;
        private float _globalVolume = 1.0f;
        private float _sourceVolume = 1.0f;
        /// <summary>
        /// Fade multiplier in 0..1 from calcFade; updateSourceVolume multiplies the three volume
        /// fields together.
        /// </summary>
        private float _fadeVolume = 1.0f;

        private float _fadeInSeconds;
        private float _fadeOutSeconds;
        private bool _shouldDoFade;
        private float _fadeEndTime;
        /// <summary>
        /// A position on the clip's timeline, not the source's real playback time; doFade seeds it
        /// and Update advances it by Time.deltaTime.
        /// </summary>
        private float _currentFadeTime;
        /// <summary>
        /// Runs once when the fade time reaches _fadeEndTime; fade-outs use it to pause or to swap
        /// in a pending track.
        /// </summary>
        private Action _onFadeComplete;
        private WWW _pendingMusicRequest;
        private string _pendingMusicName;
        private string _currentMusicName;
        /// <summary>
        /// Parameters captured by playMusic and applied once the pending request finishes loading.
        /// </summary>
        private AudioParameters _pendingMusicParameters = AudioParameters.defaults;

        /// <summary>
        /// Write-only; the new value reaches the source at once only while it is playing, otherwise
        /// on the next setupSource.
        /// </summary>
        public float globalVolume
        {
            set
            {
                _globalVolume = value;
                updateSourceVolume();
            }
        }

        public bool mute
        {
            get { return _musicSource.mute; }
            set { _musicSource.mute = value; }
        }

        private void Start()
        {
            // Putting the source on a child GameObject lets pause and stop deactivate it while
            // this component keeps running Update.
            _musicSource = new GameObject("[music]", typeof(AudioSource)).GetComponent<AudioSource>();
            _musicSource.transform.SetParent(transform);
            _musicSource.loop = true;
        }

        private void Update()
        {
            // isDone turns true on failure as well as success, so the error check below has to
            // come before any use of the clip.
            if (_pendingMusicRequest != null && _pendingMusicRequest.isDone)
            {
                // The arguments ask for a 2D, streamed clip. A clip that is not Loaded yet and has
                // no error keeps the request alive, so it is checked again next frame while fades
                // still run below.
                AudioClip audioClip = _pendingMusicRequest.GetAudioClip(false, true, AudioType.MPEG);

                // On failure the request is dropped, the current track keeps playing and
                // _currentMusicName is left unchanged.
                if (!string.IsNullOrEmpty(_pendingMusicRequest.error) || audioClip == null)
                {
                    string error = string.Format("Failed to play: {0}. Error streaming: {1}", _pendingMusicName, _pendingMusicRequest.error);
                    Lanmefen.Logging.Logger.LogError(LogGroups.Audio, error);

                    _pendingMusicRequest = null;
                    _pendingMusicName = null;
                    return;
                }
                else if (audioClip.loadState == AudioDataLoadState.Loaded)
                {
                    // The swap is wrapped in a closure so it can run either now or as the
                    // fade-out's callback; the old clip is destroyed only at swap time, so it can
                    // keep playing during the fade.
                    Action doPendingMusicPlay = () =>
                    {
                        if (_musicSource.clip)
                        {
                            Destroy(_musicSource.clip);
                        }

                        _currentMusicName = _pendingMusicName;
                        _pendingMusicName = null;

                        setupSourceAndPlay(_pendingMusicParameters, audioClip);
                    };

                    // Example: track A is playing and playMusic("B") is called. When B loads, A
                    // fades out over the last _fadeOutSeconds of its timeline, and then the
                    // closure destroys A and starts B with a fade-in. The fade-out length is B's,
                    // because playMusic already overwrote _fadeOutSeconds.
                    if (_musicSource.clip && _musicSource.isPlaying)
                    {
                        doFadeOut(doPendingMusicPlay);
                    }
                    else
                    {
                        doPendingMusicPlay();
                    }

                    // Cleared on both paths; _pendingMusicName stays set until the swap actually
                    // runs. Returning skips fade processing this frame, so a new fade-out starts
                    // advancing on the next frame.
                    _pendingMusicRequest = null;
                    return;
                }
            }

            if (_shouldDoFade)
            {
                // Fade time runs on the clip's own timeline: fade-in covers 0 to fadeIn seconds,
                // fade-out runs over the last fadeOut seconds of the clip.
                _currentFadeTime += Time.deltaTime;
                // Reaching the end stops the fade without recomputing volume, so the previous
                // frame's calcFade value stays applied.
                if (_currentFadeTime >= _fadeEndTime)
                {
                    _shouldDoFade = false;
                    if (_onFadeComplete != null)
                    {
                        _onFadeComplete();
                    }
                }
                else
                {
                    _fadeVolume = calcFade(_currentFadeTime);
                    updateSourceVolume();
                }
            }
        }

        /// <summary>
        /// Asking for the current name skips reloading and restarts the source with the new volume,
        /// pitch and pan. In that path the fade lengths keep their previous values.
        /// </summary>
        public void playMusic(string musicName, AudioParameters audioParameters)
        {
            if (_currentMusicName != null && _currentMusicName.Equals(musicName))
            {
                setupSourceAndPlay(audioParameters);
                return;
            }

            string filePath = filePathForAudioName(musicName);
            // Only one request is tracked; a second call before the first finishes replaces it.
            _pendingMusicRequest = new WWW(filePath);
            _pendingMusicName = musicName;

            // Fade lengths are stored now, before loading, because the outgoing track's fade-out
            // in Update reads them. Milliseconds become seconds, e.g. a fadeInMs of 1500 gives 1.5
            // s.
            _sourceVolume = audioParameters.volume;
            _fadeInSeconds = audioParameters.fadeInMs / 1000.0f;
            _fadeOutSeconds = audioParameters.fadeOutMs / 1000.0f;
            _pendingMusicParameters = audioParameters;
        }

        public void pauseMusic()
        {
            if (_musicSource.isPlaying)
            {
                // The pause happens in the fade-out callback, and the source stays deactivated
                // until resumeMusic.
                doFadeOut(() =>
                {
                    _musicSource.Pause();
                    _musicSource.gameObject.SetActive(false);
				});
            }
        }

        public void stopMusic()
        {
            // Stops immediately with no fade and destroys the clip. Unity's null checks then
            // report the clip as missing, so resumeMusic returns early and isMusicSet gives false.
            if (_musicSource.clip != null)
            {
                _musicSource.Stop();
                Destroy(_musicSource.clip);
                _musicSource.gameObject.SetActive(false);

                _currentMusicName = null;
            }
        }

        public void resumeMusic()
        {
            if (!_musicSource.clip)
            {
                return;
            }

            _musicSource.gameObject.SetActive(true);
            _musicSource.UnPause();
            // The fade-in restarts from clip time 0 wherever playback was paused.
            doFadeIn(null);
        }

        private void setupSourceAndPlay(AudioParameters parameters, AudioClip audioClip = null)
        {
            setupSource(parameters, audioClip);
            setActiveAndPlay();
        }

        /// <summary>
        /// Volume is written directly here, without the fade factor, because updateSourceVolume
        /// does nothing while the source is stopped. A loops value of -1 loops forever, and any
        /// other value plays once.
        /// </summary>
        private void setupSource(AudioParameters parameters, AudioClip audioClip = null)
        {
            if (audioClip != null && _musicSource != null)
            {
                _musicSource.clip = audioClip;
            }

            _sourceVolume = parameters.volume;
            _musicSource.loop = parameters.loops == -1;
            _musicSource.pitch = parameters.pitch;
            _musicSource.panStereo = parameters.pan;
            _musicSource.volume = _sourceVolume * _globalVolume;
        }

        private void setActiveAndPlay()
        {
            if (_musicSource != null)
            {
                _musicSource.name = "[music] " + _currentMusicName;
                _musicSource.gameObject.SetActive(true);
                // doFadeIn runs before Play, so for a source that is not already playing its
                // volume update is skipped and Update applies the fade from the next frame.
                doFadeIn(null);
                _musicSource.Play();
            }
        }

        private void doFadeIn(Action onComplete)
        {
            doFade(0, _fadeInSeconds, onComplete);
        }

        private void doFadeOut(Action onComplete)
        {
            // The fade-out is measured on the clip's timeline, whatever the real playback
            // position; e.g. a 120 s clip with a 3 s fade-out fades from 117 to 120.
            float clipLength = _musicSource.clip.length;
            doFade(clipLength - _fadeOutSeconds, clipLength, onComplete);
        }

        private void doFade(float startTime, float endTime, Action onComplete)
        {
            _currentFadeTime = startTime;
            _fadeEndTime = endTime;

            _shouldDoFade = true;
            _onFadeComplete = onComplete;

            _fadeVolume = calcFade(_currentFadeTime);
            updateSourceVolume();
        }

        /// <summary>
        /// Returns the smaller of the fade-in ramp and the fade-out ramp, clamped to 0..1. Example
        /// with a 120 s clip, 2 s fade-in and 3 s fade-out: t=1 gives min(0.5, 39.67)=0.5, t=118.5
        /// gives min(59.25, 0.5)=0.5, and mid-clip both ramps exceed 1 and clamp to 1.
        /// </summary>
        private float calcFade(float t)
        {
            if (_musicSource != null && _musicSource.clip != null)
            {
                float maxTime = _musicSource.clip.length;
                float fadeIn = _fadeInSeconds;
                float fadeOut = _fadeOutSeconds;
                float x = Mathf.Min(t / fadeIn, (maxTime - t) / fadeOut);
                return Mathf.Clamp01(x);
            }
            return 0;
        }

        private string filePathForAudioName(string audioName)
        {
            string mp3_extension = ".mp3";
            // Example: the name "theme" becomes <streamingAssetsPath>/theme.mp3; this matches
            // AudioType.MPEG in Update.
            return Application.streamingAssetsPath + Path.DirectorySeparatorChar + audioName + mp3_extension;
        }

        private void updateSourceVolume()
        {
            // Changes made while the source is stopped stay in the fields and are applied by the
            // next call during playback.
            if (_musicSource.isPlaying)
            {
                _musicSource.volume = _sourceVolume * _globalVolume * _fadeVolume;
            }
        }

        public bool isMusicSet()
        {
            return _musicSource.clip == null ? false : true;
        }
    }
}
