// Stand-in for UnityEngine.AudioSource, AudioClip and AudioListener: plain C# replacement, not Unity's code.
using System;

namespace UnityEngine
{
    // A source plays from Play until its clip's length (over |pitch|) has passed, unless it loops.
    // Audio ignores Time.timeScale in Unity, so this clock is the unscaled one (Time.unscaledTime,
    // the same simulated frame clock).
    /// <summary>Plays nothing; playing is bookkeeping on the unscaled clock, by the clip's length.</summary>
    public class AudioSource : Behaviour
    {
        [SerializeField] AudioClip m_Clip;
        [SerializeField] float m_Volume = 1f;
        [SerializeField] float m_Pitch = 1f;
        [SerializeField] bool m_Loop;
        [SerializeField] bool m_Mute;
        [SerializeField] bool m_PlayOnAwake = true;
        [SerializeField] bool m_IgnoreListenerPause;
        [SerializeField] bool m_IgnoreListenerVolume;

        bool mPlaying;
        bool mPaused;
        // Clip position mPosition held at clock time mRef; playing starts at mStart (a delay).
        float mPosition;
        float mRef;
        float mStart;
        float mOneShotEnd = float.NegativeInfinity;

        static float Now { get { return Time.unscaledTime; } }

        public AudioClip clip
        {
            get { return m_Clip; }
            set { m_Clip = value; }
        }

        /// <summary>0..1.</summary>
        public float volume
        {
            get { return m_Volume; }
            set { m_Volume = Mathf.Clamp01(value); }
        }

        public float pitch
        {
            get { return m_Pitch; }
            set
            {
                Settle();
                m_Pitch = value;
            }
        }

        public bool loop
        {
            get { return m_Loop; }
            set
            {
                Settle();
                m_Loop = value;
            }
        }

        public bool mute
        {
            get { return m_Mute; }
            set { m_Mute = value; }
        }

        public bool playOnAwake
        {
            get { return m_PlayOnAwake; }
            set { m_PlayOnAwake = value; }
        }

        public bool ignoreListenerPause
        {
            get { return m_IgnoreListenerPause; }
            set { m_IgnoreListenerPause = value; }
        }

        public bool ignoreListenerVolume
        {
            get { return m_IgnoreListenerVolume; }
            set { m_IgnoreListenerVolume = value; }
        }

        float ClipLength { get { return m_Clip == null ? 0f : m_Clip.length; } }

        float Rate { get { return Math.Abs(m_Pitch); } }

        void OnEnable()
        {
            if (m_PlayOnAwake && m_Clip != null)
                Play();
        }

        void OnDisable() { Stop(); }

        /// <summary>Brings the position up to the clock; a clip that is not looping and has run out stops.</summary>
        void Settle()
        {
            if (!mPlaying || mPaused)
                return;
            float now = Now;
            if (now <= mStart)
                return;
            float from = Math.Max(mRef, mStart);
            float pos = mPosition + (now - from) * Rate;
            float length = ClipLength;
            if (m_Loop)
                pos = length > 0f ? pos % length : 0f;
            else if (pos >= length)
            {
                mPlaying = false;
                mPosition = 0f;
                return;
            }
            mPosition = pos;
            mRef = now;
        }

        /// <summary>True from Play until the clip has run out (never, looping), and while a one-shot sounds; false when paused.</summary>
        public bool isPlaying
        {
            get
            {
                Settle();
                if (Now < mOneShotEnd)
                    return true;
                return mPlaying && !mPaused;
            }
        }

        /// <summary>The position in the clip, in seconds.</summary>
        public float time
        {
            get
            {
                Settle();
                return mPosition;
            }
            set
            {
                Settle();
                mPosition = Math.Max(0f, value);
                mRef = Now;
            }
        }

        /// <summary>Plays the clip from its start; a disabled source or one on an inactive object does not play.</summary>
        public void Play() { PlayDelayed(0f); }

        /// <summary>Plays after delay samples of a 44.1 kHz output.</summary>
        public void Play(ulong delay) { PlayDelayed(delay / 44100f); }

        public void PlayDelayed(float delay)
        {
            if (!isActiveAndEnabled)
            {
                Debug.LogWarning("Can not play a disabled audio source");
                return;
            }
            if (m_Clip == null)
                return;
            float now = Now;
            mPlaying = true;
            mPaused = false;
            mPosition = 0f;
            mRef = now;
            mStart = now + Math.Max(0f, delay);
        }

        /// <summary>Sounds the clip once beside whatever plays; isPlaying stays true until it has run out.</summary>
        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null || !isActiveAndEnabled)
                return;
            float rate = Rate;
            float end = Now + (rate > 0f ? clip.length / rate : float.PositiveInfinity);
            if (end > mOneShotEnd)
                mOneShotEnd = end;
        }

        /// <summary>Stops and rewinds, one-shots included.</summary>
        public void Stop()
        {
            mPlaying = false;
            mPaused = false;
            mPosition = 0f;
            mOneShotEnd = float.NegativeInfinity;
        }

        /// <summary>Holds the position until UnPause.</summary>
        public void Pause()
        {
            Settle();
            if (mPlaying)
                mPaused = true;
        }

        public void UnPause()
        {
            if (!mPaused)
                return;
            mPaused = false;
            float now = Now;
            mRef = now;
            if (mStart < now)
                mStart = now;
        }
    }

    /// <summary>A sound known by name and length; it holds no samples.</summary>
    public sealed class AudioClip : Object
    {
        [SerializeField] int m_Samples = 44100;
        [SerializeField] int m_Frequency = 44100;
        [SerializeField] int m_Channels = 1;

        AudioClip() { }

        /// <summary>A clip of lengthSamples samples at frequency Hz.</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip c = new AudioClip();
            c.name = name ?? "";
            c.m_Samples = Math.Max(0, lengthSamples);
            c.m_Channels = Math.Max(1, channels);
            c.m_Frequency = Math.Max(1, frequency);
            return c;
        }

        /// <summary>Length in seconds: samples over frequency (1 s unless made otherwise).</summary>
        public float length
        {
            get { return m_Frequency > 0 ? (float)m_Samples / m_Frequency : 0f; }
            internal set { m_Samples = (int)Math.Round(Math.Max(0f, value) * m_Frequency); }
        }

        public int samples { get { return m_Samples; } }

        public int frequency { get { return m_Frequency; } }

        public int channels { get { return m_Channels; } }
    }

    /// <summary>The ear of the scene: a global volume and pause flag, kept only.</summary>
    public class AudioListener : Behaviour
    {
        static float sVolume = 1f;
        static bool sPause;

        public static float volume
        {
            get { return sVolume; }
            set { sVolume = value; }
        }

        public static bool pause
        {
            get { return sPause; }
            set { sPause = value; }
        }
    }
}
