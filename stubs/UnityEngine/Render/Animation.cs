// Stand-in for UnityEngine.Animation, AnimationState, AnimationClip, TrackedReference, WrapMode, PlayMode, QueueMode and AnimationBlendMode: plain C# replacement, not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    // It poses nothing: playing is bookkeeping in game time (Time.time), so a clip that plays once
    // stops being played when its length (over its speed) has passed, and queued clips start when
    // the ones before them end. A name it does not know gets a clip of 1 s made on demand.
    /// <summary>The legacy clip player by clip name; playing is bookkeeping in game time, nothing is posed.</summary>
    public sealed class Animation : Behaviour, IEnumerable
    {
        /// <summary>The default clip, played by Play() and, with playAutomatically, when enabled.</summary>
        public AnimationClip clip;

        /// <summary>The clips it holds, each a state of the clip's name.</summary>
        public AnimationClip[] clips = new AnimationClip[0];

        [SerializeField] bool m_PlayAutomatically = true;
        [SerializeField] WrapMode m_WrapMode = WrapMode.Default;

        readonly List<AnimationState> mStates = new List<AnimationState>();
        readonly List<Queued> mQueue = new List<Queued>();
        bool mBuilt;
        bool mTicking;

        /// <summary>A state waiting in PlayQueued's queue.</summary>
        sealed class Queued
        {
            public AnimationState State;
            public PlayMode Mode;
        }

        public bool playAutomatically
        {
            get { return m_PlayAutomatically; }
            set { m_PlayAutomatically = value; }
        }

        /// <summary>The wrap mode of states and clips whose own is Default (Default here means Once).</summary>
        public WrapMode wrapMode
        {
            get { return m_WrapMode; }
            set { m_WrapMode = value; }
        }

        void OnEnable()
        {
            if (m_PlayAutomatically && clip != null)
                Play(clip.name);
        }

        void EnsureBuilt()
        {
            if (mBuilt)
                return;
            mBuilt = true;
            if (clip != null && Find(clip.name) == null)
                mStates.Add(new AnimationState(this, clip, clip.name));
            if (clips != null)
                foreach (AnimationClip c in clips)
                    if (c != null && Find(c.name) == null)
                        mStates.Add(new AnimationState(this, c, c.name));
        }

        AnimationState Find(string name)
        {
            foreach (AnimationState s in mStates)
                if (s.name == name)
                    return s;
            return null;
        }

        AnimationState GetOrCreate(string name)
        {
            EnsureBuilt();
            AnimationState s = Find(name);
            if (s == null)
            {
                AnimationClip made = new AnimationClip();
                made.name = name;
                s = new AnimationState(this, made, name);
                mStates.Add(s);
            }
            return s;
        }

        static bool InScope(AnimationState other, AnimationState target, PlayMode mode)
        {
            return mode == PlayMode.StopAll || other.layer == target.layer;
        }

        /// <summary>
        /// Brings the bookkeeping up to Time.time: queued clips whose predecessors have ended start
        /// at the moment the last of those ended, then states that have run out stop.
        /// </summary>
        internal void Tick()
        {
            if (mTicking)
                return;
            mTicking = true;
            try
            {
                EnsureBuilt();
                float now = Time.time;
                while (mQueue.Count > 0)
                {
                    Queued q = mQueue[0];
                    float start = float.NegativeInfinity;
                    bool blocked = false;
                    foreach (AnimationState s in mStates)
                    {
                        if (s == q.State || !s.mEnabled || !InScope(s, q.State, q.Mode))
                            continue;
                        float end = s.EndTime();
                        if (end > now)
                        {
                            blocked = true;
                            break;
                        }
                        start = Math.Max(start, end);
                    }
                    if (blocked)
                        break;
                    mQueue.RemoveAt(0);
                    float at = float.IsNegativeInfinity(start) ? now : start;
                    foreach (AnimationState s in mStates)
                        if (s != q.State && InScope(s, q.State, q.Mode))
                            s.Advance(at);
                    q.State.mTime = 0f;
                    q.State.Start(at);
                    q.State.weight = 1f;
                }
                foreach (AnimationState s in mStates)
                    s.Advance(now);
            }
            finally
            {
                mTicking = false;
            }
        }

        /// <summary>True while any state plays.</summary>
        public bool isPlaying
        {
            get
            {
                Tick();
                foreach (AnimationState s in mStates)
                    if (s.mEnabled)
                        return true;
                return false;
            }
        }

        public bool IsPlaying(string name)
        {
            Tick();
            AnimationState s = Find(name);
            return s != null && s.mEnabled;
        }

        /// <summary>The state of that name (made with a 1 s clip when unknown).</summary>
        public AnimationState this[string name] { get { return GetOrCreate(name); } }

        /// <summary>Plays the default clip; false when there is none.</summary>
        public bool Play() { return Play(PlayMode.StopSameLayer); }

        public bool Play(PlayMode mode)
        {
            if (clip == null)
                return false;
            EnsureBuilt();
            return Play(clip.name, mode);
        }

        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

        /// <summary>
        /// Starts the state at full weight and stops the others of its layer (all of them with
        /// StopAll); a state already playing goes on without rewinding.
        /// </summary>
        public bool Play(string animation, PlayMode mode)
        {
            if (animation == null)
                return false;
            Tick();
            AnimationState s = GetOrCreate(animation);
            float now = Time.time;
            foreach (AnimationState o in mStates)
                if (o != s && InScope(o, s, mode))
                    o.StopNow(now);
            if (!s.mEnabled)
                s.Start(now);
            s.mStopAt = -1f;
            s.weight = 1f;
            return true;
        }

        /// <summary>Starts the state and lets the others of its layer (all with StopAll) play on for fadeLength seconds.</summary>
        public void CrossFade(string animation, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer)
        {
            if (animation == null)
                return;
            Tick();
            AnimationState s = GetOrCreate(animation);
            float now = Time.time;
            foreach (AnimationState o in mStates)
            {
                if (o == s || !o.mEnabled || !InScope(o, s, mode))
                    continue;
                if (fadeLength <= 0f)
                    o.StopNow(now);
                else if (o.mStopAt < 0f || now + fadeLength < o.mStopAt)
                    o.mStopAt = now + fadeLength;
            }
            if (!s.mEnabled)
                s.Start(now);
            s.mStopAt = -1f;
            s.weight = 1f;
        }

        /// <summary>Moves the state toward targetWeight, starting it if needed; toward 0 it stops after fadeLength. Others are untouched.</summary>
        public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f)
        {
            if (animation == null)
                return;
            Tick();
            AnimationState s = GetOrCreate(animation);
            float now = Time.time;
            if (targetWeight > 0f)
            {
                if (!s.mEnabled)
                    s.Start(now);
                s.mStopAt = -1f;
                s.weight = targetWeight;
            }
            else if (s.mEnabled)
            {
                if (fadeLength <= 0f)
                    s.StopNow(now);
                else
                    s.mStopAt = now + fadeLength;
            }
        }

        /// <summary>
        /// Plays the state from its start once the others of its layer (all with StopAll) have
        /// ended; PlayNow plays it at once.
        /// </summary>
        public AnimationState PlayQueued(string animation, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer)
        {
            if (animation == null)
                return null;
            AnimationState s = GetOrCreate(animation);
            if (queue == QueueMode.PlayNow)
            {
                s.time = 0f;
                Play(animation, mode);
                return s;
            }
            Tick();
            mQueue.Add(new Queued { State = s, Mode = mode });
            Tick();
            return s;
        }

        public AnimationState CrossFadeQueued(string animation, float fadeLength = 0.3f, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer)
        {
            return PlayQueued(animation, queue, mode);
        }

        /// <summary>Stops every state (rewinding it) and drops the queue.</summary>
        public void Stop()
        {
            Tick();
            float now = Time.time;
            foreach (AnimationState s in mStates)
                s.StopNow(now);
            mQueue.Clear();
        }

        public void Stop(string name)
        {
            Tick();
            AnimationState s = Find(name);
            if (s == null)
                return;
            s.StopNow(Time.time);
            mQueue.RemoveAll(q => q.State == s);
        }

        public void Rewind()
        {
            Tick();
            foreach (AnimationState s in mStates)
                s.time = 0f;
        }

        public void Rewind(string name)
        {
            Tick();
            AnimationState s = Find(name);
            if (s != null)
                s.time = 0f;
        }

        /// <summary>Poses nothing; brings the bookkeeping up to date.</summary>
        public void Sample() { Tick(); }

        /// <summary>Adds the clip as a state of that name (replacing the clip of a state already so named).</summary>
        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null)
            {
                Debug.LogError("Animation.AddClip: the clip is null.");
                return;
            }
            EnsureBuilt();
            AnimationState s = Find(newName);
            if (s != null)
                s.mClip = clip;
            else
                mStates.Add(new AnimationState(this, clip, newName));
            List<AnimationClip> list = new List<AnimationClip>(clips ?? new AnimationClip[0]);
            if (!list.Contains(clip))
            {
                list.Add(clip);
                clips = list.ToArray();
            }
        }

        public void RemoveClip(AnimationClip clip)
        {
            EnsureBuilt();
            foreach (AnimationState s in mStates.ToArray())
                if (s.mClip == clip)
                    Remove(s);
            if (clips != null)
                clips = Array.FindAll(clips, c => c != clip);
        }

        public void RemoveClip(string clipName)
        {
            EnsureBuilt();
            AnimationState s = Find(clipName);
            if (s != null)
                Remove(s);
        }

        void Remove(AnimationState s)
        {
            mStates.Remove(s);
            mQueue.RemoveAll(q => q.State == s);
            s.mOwner = null;
        }

        /// <summary>The clip of the state of that name; null when there is none.</summary>
        public AnimationClip GetClip(string name)
        {
            EnsureBuilt();
            AnimationState s = Find(name);
            return s == null ? null : s.mClip;
        }

        public int GetClipCount()
        {
            EnsureBuilt();
            return mStates.Count;
        }

        /// <summary>The states, a snapshot.</summary>
        public IEnumerator GetEnumerator()
        {
            EnsureBuilt();
            return mStates.ToArray().GetEnumerator();
        }
    }

    /// <summary>One clip's playback on an Animation: time, speed, weight, layer, wrap and mixing, kept in game time.</summary>
    public sealed class AnimationState : TrackedReference
    {
        internal Animation mOwner;
        internal AnimationClip mClip;
        string mName;
        internal bool mEnabled;
        // Playback time mTime held at game time mRef; while enabled it moves on at mSpeed.
        internal float mTime;
        internal float mRef;
        float mSpeed = 1f;
        float mWeight;
        int mLayer;
        WrapMode mWrapMode = WrapMode.Default;
        AnimationBlendMode mBlendMode = AnimationBlendMode.Blend;
        // A cross-fade away from this state ends it at this game time; -1: none.
        internal float mStopAt = -1f;
        readonly List<Transform> mMixing = new List<Transform>();
        readonly List<bool> mMixingRecursive = new List<bool>();

        internal AnimationState(Animation owner, AnimationClip clip, string name)
        {
            mOwner = owner;
            mClip = clip;
            mName = name;
        }

        internal override bool IsAlive { get { return mOwner != null; } }

        void Tick()
        {
            if (mOwner != null)
                mOwner.Tick();
        }

        public string name
        {
            get { return mName; }
            set { mName = value; }
        }

        public AnimationClip clip { get { return mClip; } }

        /// <summary>The clip's length in seconds.</summary>
        public float length { get { return mClip == null ? 0f : mClip.length; } }

        public float speed
        {
            get { return mSpeed; }
            set
            {
                Tick();
                mSpeed = value;
            }
        }

        /// <summary>Playback time in seconds (past the length while a looping clip goes round).</summary>
        public float time
        {
            get
            {
                Tick();
                return mTime;
            }
            set
            {
                Tick();
                mTime = value;
                mRef = Time.time;
            }
        }

        public float normalizedTime
        {
            get
            {
                float l = length;
                return l > 0f ? time / l : 0f;
            }
            set { time = value * length; }
        }

        /// <summary>Whether it plays; turning it on plays it from its current time.</summary>
        public bool enabled
        {
            get
            {
                Tick();
                return mEnabled;
            }
            set
            {
                Tick();
                if (value && !mEnabled)
                    Start(Time.time);
                else if (!value)
                    mEnabled = false;
            }
        }

        public float weight
        {
            get { return mWeight; }
            set { mWeight = value; }
        }

        public int layer
        {
            get { return mLayer; }
            set { mLayer = value; }
        }

        public WrapMode wrapMode
        {
            get { return mWrapMode; }
            set { mWrapMode = value; }
        }

        public AnimationBlendMode blendMode
        {
            get { return mBlendMode; }
            set { mBlendMode = value; }
        }

        /// <summary>Limits the state to that transform (and, recursive, its children); kept only.</summary>
        public void AddMixingTransform(Transform mix) { AddMixingTransform(mix, true); }

        public void AddMixingTransform(Transform mix, bool recursive)
        {
            mMixing.Add(mix);
            mMixingRecursive.Add(recursive);
        }

        public void RemoveMixingTransform(Transform mix)
        {
            int i = mMixing.IndexOf(mix);
            if (i >= 0)
            {
                mMixing.RemoveAt(i);
                mMixingRecursive.RemoveAt(i);
            }
        }

        WrapMode EffectiveWrapMode
        {
            get
            {
                if (mWrapMode != WrapMode.Default)
                    return mWrapMode;
                if (mClip != null && mClip.wrapMode != WrapMode.Default)
                    return mClip.wrapMode;
                if (mOwner != null && mOwner.wrapMode != WrapMode.Default)
                    return mOwner.wrapMode;
                return WrapMode.Once;
            }
        }

        /// <summary>The game time at which it stops by itself; +infinity when it does not.</summary>
        internal float EndTime()
        {
            float end = float.PositiveInfinity;
            WrapMode mode = EffectiveWrapMode;
            if ((mode == WrapMode.Once || mode == WrapMode.Default) && mSpeed != 0f)
            {
                float remaining = mSpeed > 0f ? (length - mTime) / mSpeed : mTime / -mSpeed;
                end = mRef + Math.Max(0f, remaining);
            }
            if (mStopAt >= 0f)
                end = Math.Min(end, Math.Max(mRef, mStopAt));
            return end;
        }

        internal void Start(float at)
        {
            mEnabled = true;
            mRef = at;
            mStopAt = -1f;
        }

        internal void StopNow(float at)
        {
            mEnabled = false;
            mTime = 0f;
            mRef = at;
            mStopAt = -1f;
        }

        /// <summary>Moves the time on to game time now, stopping (and rewinding) it if it has run out.</summary>
        internal void Advance(float now)
        {
            if (!mEnabled)
            {
                mRef = now;
                return;
            }
            if (now < mRef)
                return;
            if (EndTime() <= now)
            {
                StopNow(now);
                return;
            }
            mTime += (now - mRef) * mSpeed;
            mRef = now;
        }
    }

    /// <summary>An animation clip known by name and length; it holds no curves.</summary>
    public sealed class AnimationClip : Object
    {
        [SerializeField] float m_Length = 1f;
        [SerializeField] float m_FrameRate = 60f;
        [SerializeField] WrapMode m_WrapMode = WrapMode.Default;
        [SerializeField] bool m_Legacy = true;

        public AnimationClip() { }

        /// <summary>Length in seconds (1 unless set).</summary>
        public float length
        {
            get { return m_Length; }
            set { m_Length = Math.Max(0f, value); }
        }

        public float frameRate
        {
            get { return m_FrameRate; }
            set { m_FrameRate = value; }
        }

        public WrapMode wrapMode
        {
            get { return m_WrapMode; }
            set { m_WrapMode = value; }
        }

        public bool legacy
        {
            get { return m_Legacy; }
            set { m_Legacy = value; }
        }
    }

    /// <summary>A handle to an engine-side object; compares equal to null once that object is gone.</summary>
    public class TrackedReference
    {
        internal TrackedReference() { }

        internal virtual bool IsAlive { get { return true; } }

        static bool IsNull(TrackedReference r) { return ReferenceEquals(r, null) || !r.IsAlive; }

        public static bool operator ==(TrackedReference x, TrackedReference y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn)
                return xn && yn;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(TrackedReference x, TrackedReference y) { return !(x == y); }

        public static implicit operator bool(TrackedReference exists) { return !IsNull(exists); }

        public override bool Equals(object o)
        {
            TrackedReference r = o as TrackedReference;
            if (r == null && o != null)
                return false;
            return this == r;
        }

        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
    }

    /// <summary>What happens when playback runs past a clip's end.</summary>
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    /// <summary>Which states Play and CrossFade stop.</summary>
    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    /// <summary>When a queued clip starts.</summary>
    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2
    }

    /// <summary>How a state's pose combines with the others.</summary>
    public enum AnimationBlendMode
    {
        Blend = 0,
        Additive = 1
    }
}
