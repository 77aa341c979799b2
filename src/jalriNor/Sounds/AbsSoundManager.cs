/*
 * A generic singleton sound manager that finds AudioSources by GameObject name and plays them as
 * music or effects. It tracks what is sounding in two bounded lists, currentMusics and
 * currentEffects. Clips that do not loop are stopped after one clip length by coroutines on the
 * Handler singleton. A per-source play counter lets a replay cancel the delayed stop of the
 * earlier play. Positional effects use a per-name AudioSourceRecycle pool of clones instead of the
 * shared source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Async;
using jalriNor.Legion;
using jalriNor.Unity;

namespace jalriNor.Sounds
{

    public class AbsSoundManager<TInstance> : SingletonScript<TInstance> where TInstance : AbsSoundManager<TInstance>
    {
        public List<AudioSource> audioSources = new List<AudioSource>();
        public List<AudioSource> currentMusics = new List<AudioSource>();
        public List<AudioSource> currentEffects = new List<AudioSource>();
        public List<AudioSourceRecycle> audioSourceRecycles = new List<AudioSourceRecycle>();
        protected int maxMusicCount = 3;
        protected int maxEffectCount = 100;
        /// <summary>
        /// Counts the plays of each source. A delayed stop only acts if the count is unchanged when
        /// it wakes.
        /// </summary>
        private Dictionary<AudioSource, int> playTokens = new Dictionary<AudioSource, int>();

        private int PlayToken(AudioSource audioSource)
        {
            int token;
            // If the source has no entry, TryGetValue leaves token at 0, so a source that was
            // never played reads as 0.
            playTokens.TryGetValue(audioSource, out token);
            return token;
        }

        public virtual bool IsPlaying(string name)
        {
            return IsPlaying(GetAudioSource(name));
        }

        public virtual void PlayMusic(string name)
        {
            PlayMusic(GetAudioSource(name));
        }

        public virtual void StopMusic(string name)
        {
            StopMusic(GetAudioSource(name));
        }

        public virtual void PauseMusic(string name)
        {
            PauseMusic(GetAudioSource(name));
        }

        public virtual void StopAllMusic()
        {
            for (int i = 0; i < currentMusics.Count; i++)
            {
                currentMusics[i].Stop();
            }
        }

        public virtual void PlayEffect(string name, bool restart = false)
        {
            PlayEffect(GetAudioSource(name), restart);
        }

        public virtual void PlayEffect(string name, float delay, bool restart = false)
        {
            PlayEffectDelay(GetAudioSource(name), delay, restart);
        }

        public virtual void PlayEffectQueue(params string[] names)
        {
            AudioSource[] audioSourceNames = new AudioSource[names.Length];

            for (int i = 0; i < names.Length; i++)
            {
                audioSourceNames[i] = GetAudioSource(names[i]);
            }

            PlayEffectQueue(audioSourceNames);
        }

        public virtual void StopEffect(string name)
        {
            StopEffect(GetAudioSource(name));
        }

        public virtual void PauseEffect(string name)
        {
            PauseEffect(GetAudioSource(name));
        }

        public virtual void StopAllEffect()
        {
            for (int i = 0; i < currentEffects.Count; i++)
            {
                currentEffects[i].Stop();
            }
        }

        public virtual void PlayEffect(string name, Vector3 position)
        {
            PlayEffect(GetAudioSource(name), position);
        }

        public virtual void PlayEffect(string name, Vector3 position, float delay)
        {
            PlayEffect(GetAudioSource(name), position, delay);
        }

        public virtual void PlayEffect(AudioSource audioSource, Vector3 position)
        {
            Handler handler = SingletonScript<Handler>.Instance;
            handler.StartCoroutineCustom(PlayEffectC(audioSource, position));
        }

        /// <summary>
        /// Takes a clone from the pool for this source, moves it to the position and plays it as a
        /// one-shot. It tracks the clone as a current effect for one clip length, then untracks it
        /// and returns it to the pool. If Retain gives no item, nothing plays.
        /// </summary>
        public virtual IEnumerator PlayEffectC(AudioSource audioSource, Vector3 position)
        {
            if (audioSource != null)
            {
                AudioSourceRecycle audioSourcePool = GetOrNewAudioSourceRecycle(audioSource);
                AudioSourceRecycle.AudioRecycleItem audioRecycleItem = audioSourcePool.Retain();

                if (audioRecycleItem != null)
                {
                    GameObject newGO = audioRecycleItem.audio.gameObject;
                    newGO.transform.parent = transform;
                    newGO.transform.position = position;

                    AudioSource tmpSound = newGO.GetComponent<AudioSource>();
                    tmpSound.PlayOneShot(tmpSound.clip);
                    Enqueue(tmpSound, currentEffects, maxEffectCount);

                    // The wait uses the original source's clip length, which matches the clone's
                    // clip because the clone was made from that source.
                    yield return new WaitForRealSeconds(audioSource.clip.length);
                    Dequeue(tmpSound, currentEffects);
                    audioRecycleItem.Release();
                }
            }
        }

        public virtual void PlayEffect(AudioSource audioSource, Vector3 position, float delay)
        {
            Handler handler = SingletonScript<Handler>.Instance;
            handler.StartCoroutineCustom(PlayEffectC(audioSource, position, delay));
        }

        public virtual IEnumerator PlayEffectC(AudioSource audioSource, Vector3 position, float delay)
        {
            yield return new WaitForRealSeconds(delay);
            PlayEffect(audioSource, position);
        }

        public AudioSource GetAudioSource(string name)
        {
            // A linear search that returns the first source whose GameObject name matches, or
            // null. A null or destroyed entry throws on .name; that exception is swallowed so the
            // search goes on to the next entry.
            for (int i = 0; i < audioSources.Count; i++)
            {
                try
                {
                    AudioSource audioSource = (AudioSource)audioSources[i];

                    if (audioSource.name.Equals(name))
                    {
                        return audioSource;
                    }
                }
                catch (Exception)
                {

                }
            }

            return null;
        }

        public virtual void WarmUp(string name)
        {
            AudioSourceRecycle audioSourceRecycle = GetOrNewAudioSourceRecycle(name);
            // Sets the pool cap to 30 before filling, so WarmUp creates up to 30 clones.
            audioSourceRecycle.max = 30;
            audioSourceRecycle.WarmUp();
        }

        public virtual void Loop(string name)
        {
            AudioSource audioSource = GetAudioSource(name);

            if (audioSource != null)
            {
                audioSource.loop = true;
            }
        }

        protected AudioSourceRecycle GetOrNewAudioSourceRecycle(string name)
        {
            AudioSource tmpObj = GetAudioSource(name);
            // Pools are keyed by the origin object's name, which is the same name GetAudioSource
            // matched on.
            AudioSourceRecycle audioSourcePool = GetAudioSourceRecycle(tmpObj.name);

            if (audioSourcePool == null)
            {
                audioSourcePool = AddAudioSourceRecycle(tmpObj);
            }

            return audioSourcePool;
        }

        protected AudioSourceRecycle GetOrNewAudioSourceRecycle(AudioSource audioSource)
        {
            AudioSourceRecycle audioSourceRecycle = GetAudioSourceRecycle(audioSource.name);

            if (audioSourceRecycle == null)
            {
                audioSourceRecycle = AddAudioSourceRecycle(audioSource);
            }

            return audioSourceRecycle;
        }

        public AudioSourceRecycle AddAudioSourceRecycle(AudioSource audioSource)
        {
            // The pool lives on a new child object called "<name>_recycle", placed at the origin
            // with zero rotation. Its clones are parented under that child.
            GameObject go = new GameObject(audioSource.name + "_recycle");
            go.transform.parent = transform;
            go.transform.position = Vector3.zero;
            go.transform.localEulerAngles = Vector3.zero;

            AudioSourceRecycle audioSourcePool = go.AddComponent<AudioSourceRecycle>();
            audioSourcePool.originObj = audioSource.gameObject;
            audioSourceRecycles.Add(audioSourcePool);
            return audioSourcePool;
        }

        protected AudioSourceRecycle GetAudioSourceRecycle(string name)
        {
            for (int i = 0; i < audioSourceRecycles.Count; i++)
            {
                AudioSourceRecycle audioSourceRecycle = audioSourceRecycles[i];

                if (audioSourceRecycle.originObj.name.Equals(name))
                {
                    return audioSourceRecycle;
                }
            }

            return null;
        }

        protected bool IsPlaying(AudioSource audioSource)
        {
            if (audioSource == null)
            {
                return false;
            }

            return audioSource.isPlaying;
        }

        public virtual void PlayMusic(AudioSource audioSource)
        {
            if (audioSource == null)
            {
                return;
            }

            Enqueue(audioSource, currentMusics, maxMusicCount);
            audioSource.Play();
            // The play counter is raised after Play. A stop coroutine that an earlier play started
            // is then stale and does nothing when it wakes.
            playTokens[audioSource] = PlayToken(audioSource) + 1;

            // Music that does not loop is stopped and untracked after one clip length.
            if (!audioSource.loop)
            {
                StopMusicDelay(audioSource, audioSource.clip.length);
            }
        }

        public virtual void PlayMusicDelay(AudioSource audioSource, float delay)
        {
            Handler handler = SingletonScript<Handler>.Instance;
            handler.StartCoroutineCustom(PlayMusicDelayC(audioSource, delay));
        }

        protected IEnumerator PlayMusicDelayC(AudioSource audioSource, float delay)
        {
            yield return new WaitForRealSeconds(delay);
            PlayMusic(audioSource);
        }

        protected void StopMusic(AudioSource audioSource)
        {
            if (audioSource == null)
            {
                return;
            }

            audioSource.Stop();
            Dequeue(audioSource, currentMusics);
        }

        protected void StopMusicDelay(AudioSource audioSource, float delay)
        {
            Handler handler = SingletonScript<Handler>.Instance;
            handler.StartCoroutineCustom(StopMusicDelayC(audioSource, delay));
        }

        protected IEnumerator StopMusicDelayC(AudioSource audioSource, float delay)
        {
            // The token is read when the coroutine first runs. Example: a 3 s clip plays at t=0
            // (token 1) and plays again at t=2 (token 2). The first stop wakes at t=3, sees 2≠1
            // and does nothing; the second wakes at t=5 and stops the clip.
            int token = audioSource != null ? PlayToken(audioSource) : 0;
            yield return new WaitForRealSeconds(delay);
            if (audioSource == null || PlayToken(audioSource) == token)
            {
                StopMusic(audioSource);
            }
        }

        protected void PauseMusic(AudioSource audioSource)
        {
            if (audioSource == null)
            {
                return;
            }

            audioSource.Pause();
        }

        protected void PlayEffectQueue(params AudioSource[] audioSources)
        {
            // Each clip is scheduled 0.2 s after the total length of the clips before it. Example:
            // with clips of 1.0 s and 0.5 s and a third clip, they start at 0.2, 1.2 and 1.7 s.
            // Null entries are skipped and add no time.
            float delay = 0;

            for (int i = 0; i < audioSources.Length; i++)
            {
                AudioSource audioSource = audioSources[i];

                if (audioSource == null)
                {
                    continue;
                }

                PlayEffectDelay(audioSource, delay + 0.2f, false);
                delay += audioSource.clip.length;
            }
        }

        protected void PlayEffectDelay(AudioSource audioSource, float delay, bool restart = false)
        {
            Handler handler = SingletonScript<Handler>.Instance;
            handler.StartCoroutineCustom(PlayEffectDelayC(audioSource, delay, restart));
        }

        protected IEnumerator PlayEffectDelayC(AudioSource audioSource, float delay, bool restart = false)
        {
            yield return new WaitForRealSeconds(delay);
            PlayEffect(audioSource, restart);
        }

        public virtual void PlayEffect(AudioSource audioSource, bool restart = false)
        {
            if (audioSource == null)
            {
                return;
            }

            // Without restart, a source that is already playing is left alone, and its delayed
            // stop is not reset.
            if (restart == false)
            {
                if (audioSource == null || audioSource.isPlaying)
                {
                    return;
                }
            }

            Enqueue(audioSource, currentEffects, maxEffectCount);
            audioSource.Play();
            playTokens[audioSource] = PlayToken(audioSource) + 1;

            if (!audioSource.loop)
            {
                // Like music, an effect that does not loop is untracked after its clip length,
                // unless the counter shows it was played again meanwhile.
                StopEffectDelay(audioSource, audioSource.clip.length);
            }
        }

        public virtual void StopEffect(AudioSource audioSource)
        {
            if (audioSource == null)
            {
                return;
            }

            audioSource.Stop();
            Dequeue(audioSource, currentEffects);
        }

        protected void StopEffectDelay(AudioSource audioSource, float delay)
        {
            Handler handler = SingletonScript<Handler>.Instance;
            handler.StartCoroutineCustom(StopEffectDelayC(audioSource, delay));
        }

        protected IEnumerator StopEffectDelayC(AudioSource audioSource, float delay)
        {
            // Uses the same token check as StopMusicDelayC, so replaying an effect pushes back the
            // moment it is stopped.
            int token = audioSource != null ? PlayToken(audioSource) : 0;
            yield return new WaitForRealSeconds(delay);
            if (audioSource == null || PlayToken(audioSource) == token)
            {
                StopEffect(audioSource);
            }
        }

        public virtual void PauseEffect(AudioSource audioSource)
        {
            if (audioSource == null)
            {
                return;
            }

            audioSource.Pause();
        }

        /// <summary>
        /// Keeps the list as a bounded queue in first-in order. A source already present is not
        /// added again and keeps its place. When the list is full, the oldest entry is stopped and
        /// dropped first. Example: with maxMusicCount 3, starting a fourth distinct music stops the
        /// first one.
        /// </summary>
        protected void Enqueue(AudioSource audioSource, List<AudioSource> list, int maxCount)
        {
            if (audioSource != null && list != null && !list.Contains(audioSource))
            {
                if (list.Count >= maxCount)
                {
                    AudioSource peek = list[0];
                    peek.Stop();
                    list.Remove(peek);
                }

                list.Add(audioSource);
            }
        }

        protected void Dequeue(AudioSource audioSource, List<AudioSource> list)
        {
            if (audioSource != null && list != null && list.Contains(audioSource))
            {
                list.Remove(audioSource);
            }
        }
    }
}
