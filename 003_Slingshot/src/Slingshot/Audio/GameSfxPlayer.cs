/*
 * Keeps a pool of child AudioSources for sound effects loaded from Resources. playSfx first reuses
 * an idle source that already holds the clip, then any idle source, and grows the pool when none
 * is idle. Update deactivates sources that have finished. loadClips fills a cache, and getClip
 * reloads cached entries whose clips have been destroyed.
 */
using Slingshot.Core;
using Lanmefen.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Slingshot.Audio
{
    public class GameSfxPlayer : MonoBehaviour
    {
        /// <summary>
        /// Number of createNewSfxSource calls Awake makes; the pool grows past this on demand.
        /// </summary>
        private const int INITIAL_SFX_SOURCES = 5;

        /// <summary>
        /// Write-only; it sets the sources pooled now, and later sources are clones of the first
        /// pooled source, so they copy its mute state.
        /// </summary>
        public bool mute
        {
            set
            {
                for (int i = 0; i < _sfxSources.Count; i++)
                {
                    _sfxSources[i].mute = value;
                }
            }
        }

        private List<AudioSource> _sfxSources;
        private Dictionary<string, AudioClip> _cachedClips;

        private void Awake()
        {
            _cachedClips = new Dictionary<string, AudioClip>();
            _sfxSources = new List<AudioSource>();
            for (int i = 0; i < INITIAL_SFX_SOURCES; i++)
            {
                _sfxSources.Add(createNewSfxSource());
            }
        }

        /// <summary>
        /// An active source that has stopped is switched off, so idle sources sit inactive; looping
        /// sources stay active while isPlaying holds.
        /// </summary>
        private void Update()
        {
            for (int i = 0; i < _sfxSources.Count; i++)
            {
                if (_sfxSources[i].isActiveAndEnabled && !_sfxSources[i].isPlaying)
                {
                    _sfxSources[i].gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// A pooled idle source that already holds this clip is replayed without reassigning the
        /// clip. Otherwise the clip comes from getClip and goes to any idle source. A loops value
        /// of 0 or 1 plays once.
        /// </summary>
        public void playSfx(string sfxName, float volume, int loops = 0)
        {
            AudioSource source = findExistingSourceWithClip(sfxName);
            if (source)
            {
                if (!source.isPlaying)
                {
                    playSource(source, volume, loops);
                }
                else
                {
                    AudioClip clipCopy = Instantiate(source.clip);
                    pickSourceAndPlayClip(clipCopy, volume, loops);
                }
            }
            else
            {
                pickSourceAndPlayClip(getClip(sfxName), volume, loops);
            }
        }

        /// <summary>
        /// Loads each name from Resources and caches hits; names that fail to load are removed from
        /// the cache.
        /// </summary>
        public void loadClips(string[] sfxNames)
        {
            for (int i = 0; i < sfxNames.Length; i++)
            {
                loadAndCacheClip(sfxNames[i]);
            }
        }

        /// <summary>
        /// Only drops cache entries; clips already assigned to pooled sources stay on them.
        /// </summary>
        public void unloadClips(string[] sfxNames)
        {
            for (int i = 0; i < sfxNames.Length; i++)
            {
                if (_cachedClips.ContainsKey(sfxNames[i]))
                {
                    _cachedClips.Remove(sfxNames[i]);
                }
            }
        }

        #region audio source helpers

        private AudioSource findExistingSourceWithClip(string sfxName)
        {
            for (int i = 0; i < _sfxSources.Count; i++)
            {
                // Matches by clip name against sfxName, and only sources that are not playing
                // qualify.
                if (_sfxSources[i].clip && _sfxSources[i].clip.name.Equals(sfxName) && !_sfxSources[i].isPlaying)
                {
                    return _sfxSources[i];
                }
            }
            return null;
        }

        private void pickSourceAndPlayClip(AudioClip clip, float volume, int loops)
        {
            if (!playClipOnAvailableSourceIfPossible(clip, volume, loops))
            {
                createAndPlayOnNewSource(clip, volume, loops);
            }
        }

        /// <summary>
        /// Takes the first non-playing source in list order, whether it is active or not.
        /// </summary>
        private bool playClipOnAvailableSourceIfPossible(AudioClip clip, float volume, int loops)
        {
            for (int i = 0; i < _sfxSources.Count; i++)
            {
                if (!_sfxSources[i].isPlaying)
                {
                    AudioSource source = _sfxSources[i];
                    playClipOnSource(source, clip, volume, loops);
                    return true;
                }
            }
            return false;
        }

        private void createAndPlayOnNewSource(AudioClip clip, float volume, int loops)
        {
            // There is no upper limit: each call made while no source is idle adds one more.
            AudioSource source = createNewSfxSource(true);
            playClipOnSource(source, clip, volume, loops);
        }

        private void playClipOnSource(AudioSource source, AudioClip clip, float volume, int loops)
        {
            source.clip = clip;
            source.name = "[sfx] " + clip.name;
            playSource(source, volume, loops);
        }

        private void playSource(AudioSource source, float volume, int loops)
        {
            source.gameObject.SetActive(true);
            source.volume = volume;
            
            // Repeats work by looping plus an alarm that clears loop partway through the last
            // pass, which lets that pass finish. Example: loops 3 with a 2 s clip sets the alarm
            // at (3-0.5)*2*1000 = 5000 ms, inside the third pass (4–6 s), so playback ends at 6 s
            // after three passes.
            if (loops > 1)
            {
                TimerPlus.startAlarm((loops - 0.5f) * source.clip.length * 1000, () => {source.loop = false; });
            }
            source.loop = loops > 1;

            source.Play();
        }

        private IEnumerator disableLoopingAfterSeconds(AudioSource source, float seconds)
        {
            yield return new WaitForSeconds(seconds);
        }

        /// <summary>
        /// Once a first source exists, new ones are clones of it so they inherit its settings; the
        /// clone's clip is cleared and it is parented here. The method adds the source to
        /// _sfxSources itself before returning it.
        /// </summary>
        private AudioSource createNewSfxSource(bool active = false)
        {
            AudioSource source = null;
            if (_sfxSources != null && _sfxSources.Count > 0 && _sfxSources[0])
            { // make sure to return a format copy, with parameters already setup
                source = Instantiate(_sfxSources[0]);
            }
            else
            { // otherwise, just make a new source
                source = new GameObject("[sfx] <nothing>", typeof(AudioSource)).GetComponent<AudioSource>();
            }
            source.clip = null;
            source.gameObject.SetActive(active);
            source.transform.SetParent(transform);

            _sfxSources.Add(source);

            return source;
        }
        #endregion

        #region load/cache helpers

        /// <summary>
        /// A cache entry only matters when its clip has been destroyed, in which case it is
        /// reloaded and recached; every other path loads straight from Resources without touching
        /// the cache.
        /// </summary>
        private AudioClip getClip(string sfxName)
        {
            if (_cachedClips.ContainsKey(sfxName))
            {
                AudioClip clip = _cachedClips[sfxName];
                if (!clip)
                {   // dont wait!...just load it...
                    return loadAndCacheClip(sfxName);
                }
            }

            return loadClip(sfxName);
        }

        private AudioClip loadAndCacheClip(string sfxName)
        {
            AudioClip clip = loadClip(sfxName);
            if (clip)
            {
                _cachedClips[sfxName] = clip;
            }
            else
            {
                _cachedClips.Remove(sfxName);
            }

            return clip;
        }

        private AudioClip loadClip(string sfxName)
        {

            // The path is relative to a Resources folder, e.g. "coin" becomes Music/coin, and
            // Resources.Load returns null when nothing is found.
            return Resources.Load<AudioClip>("Music/" + sfxName);
        }
        #endregion
    }
}
