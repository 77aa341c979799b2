// Stand-in for UnityEngine.ParticleSystem, ParticleEmitter and ParticleRenderer: plain C# replacement, not Unity's code.
using System;

namespace UnityEngine
{
    // A system that does not loop stops playing once its delay, duration and particle lifetime have
    // passed. particleCount counts only what Emit added (until Clear).
    /// <summary>Shows no particles; keeps its settings and playing state in game time (Time.time).</summary>
    public class ParticleSystem : Component
    {
        [SerializeField] float m_Duration = 5f;
        [SerializeField] bool m_Loop = true;
        [SerializeField] bool m_PlayOnAwake = true;
        [SerializeField] float m_StartDelay;
        [SerializeField] float m_StartLifetime = 5f;
        [SerializeField] float m_StartSpeed = 5f;
        [SerializeField] float m_StartSize = 1f;
        [SerializeField] Color m_StartColor = Color.white;
        [SerializeField] float m_EmissionRate = 10f;
        [SerializeField] bool m_EnableEmission = true;
        [SerializeField] float m_PlaybackSpeed = 1f;
        [SerializeField] int m_MaxParticles = 1000;

        bool mPlaying;
        bool mPaused;
        // System time since Play (the start delay included), held at game time mRef.
        float mElapsed;
        float mRef;
        int mCount;

        void Awake()
        {
            if (m_PlayOnAwake)
                PlayOne();
        }

        public float duration
        {
            get { return m_Duration; }
            set { m_Duration = Math.Max(0f, value); }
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

        public bool playOnAwake
        {
            get { return m_PlayOnAwake; }
            set { m_PlayOnAwake = value; }
        }

        public float startDelay
        {
            get { return m_StartDelay; }
            set { m_StartDelay = value; }
        }

        public float startLifetime
        {
            get { return m_StartLifetime; }
            set { m_StartLifetime = value; }
        }

        public float startSpeed
        {
            get { return m_StartSpeed; }
            set { m_StartSpeed = value; }
        }

        public float startSize
        {
            get { return m_StartSize; }
            set { m_StartSize = value; }
        }

        public Color startColor
        {
            get { return m_StartColor; }
            set { m_StartColor = value; }
        }

        public float emissionRate
        {
            get { return m_EmissionRate; }
            set { m_EmissionRate = value; }
        }

        public bool enableEmission
        {
            get { return m_EnableEmission; }
            set { m_EnableEmission = value; }
        }

        public float playbackSpeed
        {
            get { return m_PlaybackSpeed; }
            set
            {
                Settle();
                m_PlaybackSpeed = value;
            }
        }

        public int maxParticles
        {
            get { return m_MaxParticles; }
            set { m_MaxParticles = Math.Max(0, value); }
        }

        void Settle()
        {
            if (!mPlaying || mPaused)
                return;
            float now = Time.time;
            mElapsed += (now - mRef) * m_PlaybackSpeed;
            mRef = now;
            CheckEnd();
        }

        void CheckEnd()
        {
            if (!m_Loop && mElapsed >= m_StartDelay + m_Duration + m_StartLifetime)
            {
                mPlaying = false;
                mPaused = false;
                mCount = 0;
            }
        }

        /// <summary>Playback position in the cycle, in seconds (after the start delay).</summary>
        public float time
        {
            get
            {
                Settle();
                float t = Math.Max(0f, mElapsed - m_StartDelay);
                if (m_Loop)
                    return m_Duration > 0f ? t % m_Duration : 0f;
                return Math.Min(t, m_Duration);
            }
            set
            {
                Settle();
                mElapsed = m_StartDelay + Math.Max(0f, value);
                mRef = Time.time;
            }
        }

        public bool isPlaying
        {
            get
            {
                Settle();
                return mPlaying && !mPaused;
            }
        }

        public bool isPaused { get { return mPaused; } }

        public bool isStopped
        {
            get
            {
                Settle();
                return !mPlaying && !mPaused;
            }
        }

        public int particleCount
        {
            get
            {
                Settle();
                return mCount;
            }
        }

        ParticleSystem[] Systems(bool withChildren)
        {
            if (!withChildren || gameObject == null)
                return new[] { this };
            return gameObject.GetComponentsInChildren<ParticleSystem>();
        }

        void PlayOne()
        {
            float now = Time.time;
            if (mPaused)
            {
                mPaused = false;
                mRef = now;
                return;
            }
            Settle();
            if (mPlaying)
                return;
            mPlaying = true;
            mElapsed = 0f;
            mRef = now;
        }

        /// <summary>Starts (or unpauses) this system and its children's.</summary>
        public void Play() { Play(true); }

        public void Play(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
                ps.PlayOne();
        }

        /// <summary>Stops playing; particles already out are kept until Clear.</summary>
        public void Stop() { Stop(true); }

        public void Stop(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                ps.mPlaying = false;
                ps.mPaused = false;
                ps.mElapsed = 0f;
            }
        }

        public void Pause() { Pause(true); }

        public void Pause(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                ps.Settle();
                if (ps.mPlaying)
                    ps.mPaused = true;
            }
        }

        public void Clear() { Clear(true); }

        public void Clear(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
                ps.mCount = 0;
        }

        /// <summary>Moves the system t seconds on (from its start with restart) and leaves it paused.</summary>
        public void Simulate(float t, bool withChildren = true, bool restart = true)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                if (restart)
                {
                    ps.mElapsed = 0f;
                    ps.mCount = 0;
                }
                else
                    ps.Settle();
                ps.mElapsed += Math.Max(0f, t);
                ps.mRef = Time.time;
                ps.mPlaying = true;
                ps.mPaused = true;
                ps.CheckEnd();
            }
        }

        /// <summary>Adds count particles (up to maxParticles).</summary>
        public void Emit(int count)
        {
            // In Unity, emitted particles die once their lifetime passes, so particleCount falls
            // over time. Here the count falls only through Clear, or when a non-looping system
            // ends in CheckEnd, whatever startLifetime is.
            mCount = Math.Min(m_MaxParticles, mCount + Math.Max(0, count));
        }
    }

    /// <summary>Unity 4's legacy particle emitter: shows nothing; keeps its flags and size and energy ranges.</summary>
    public class ParticleEmitter : Component
    {
        [SerializeField] bool m_Enabled = true;
        [SerializeField] bool m_Emit = true;
        [SerializeField] float m_MinSize = 0.1f;
        [SerializeField] float m_MaxSize = 0.1f;
        [SerializeField] float m_MinEnergy = 3f;
        [SerializeField] float m_MaxEnergy = 3f;
        [SerializeField] float m_MinEmission = 50f;
        [SerializeField] float m_MaxEmission = 50f;
        int mCount;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>Whether it emits particles by itself.</summary>
        public bool emit
        {
            get { return m_Emit; }
            set { m_Emit = value; }
        }

        public float minSize
        {
            get { return m_MinSize; }
            set { m_MinSize = value; }
        }

        public float maxSize
        {
            get { return m_MaxSize; }
            set { m_MaxSize = value; }
        }

        public float minEnergy
        {
            get { return m_MinEnergy; }
            set { m_MinEnergy = value; }
        }

        public float maxEnergy
        {
            get { return m_MaxEnergy; }
            set { m_MaxEnergy = value; }
        }

        public float minEmission
        {
            get { return m_MinEmission; }
            set { m_MinEmission = value; }
        }

        public float maxEmission
        {
            get { return m_MaxEmission; }
            set { m_MaxEmission = value; }
        }

        /// <summary>What Emit added since the last ClearParticles.</summary>
        public int particleCount { get { return mCount; } }

        /// <summary>Adds the middle of the emission range (no random draw, so the game's random sequence is untouched).</summary>
        public void Emit() { Emit((int)((m_MinEmission + m_MaxEmission) * 0.5f)); }

        /// <summary>
        /// Unity's legacy emitter also spawns particles by itself each frame while emit is true,
        /// and drops them as their energy runs out. Here emit and enabled are only stored, and the
        /// count changes only through Emit and ClearParticles.
        /// </summary>
        public void Emit(int count) { mCount += Math.Max(0, count); }

        public void ClearParticles() { mCount = 0; }
    }

    /// <summary>Unity 4's legacy particle renderer: a renderer that draws nothing.</summary>
    public class ParticleRenderer : Renderer
    {
    }
}
