/*
 * The game's clocks, registered with DoodleLegion's router as "PROVIDER_TIME".
 * Background timers (BgTimer) count wall-clock time in UTC and are kept in PlayerPrefs, so they go
 * on running while the game is closed. Update looks for due ones every frame: each due timer is
 * first removed and saved, then posted on DoodleLegion's event bus as a TimeProvider.BgTimer, so a
 * handler may start a new timer under the same key. A timer that fell due while the game was closed
 * is posted on the first frame. In-game timers (Timer) count game time: they follow Time.timeScale
 * and stand still while paused.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using jalriNor.Legion;
using jalriNor.Legion.Routers;
using jalriNor.Unity;

public class TimeProvider : SingletonScript<TimeProvider>, IProvider
{
	/// <summary>
	/// The PlayerPrefs key under which all background timers are saved as one string.
	/// </summary>
	private const string PREF_BG_TIMERS = "TIME_PROVIDER_BG_TIMERS";

	private static readonly DateTime sFromTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// Guards bgTimers; game data also asks for timers from its loading thread.
	/// </summary>
	private readonly object bgLock = new object();

	/// <summary>
	/// Read from PlayerPrefs in Awake, or on first use if a call comes first.
	/// </summary>
	private Dictionary<string, BgTimer> bgTimers;

	private Dictionary<string, Timer> timers = new Dictionary<string, Timer>();

	/// <summary>
	/// The time origin, 1970-01-01 00:00 UTC: times are passed around as whole seconds from it,
	/// e.g. GetFromTime().AddSeconds(seconds).
	/// </summary>
	public static DateTime GetFromTime()
	{
		return sFromTime;
	}

	public override void Awake()
	{
		base.Awake();
		// Read the saved timers here, on the main thread, before game data asks for them from its
		// loading thread.
		lock (bgLock)
		{
			GetBgTimers();
		}
	}

	#region background timers

	/// <summary>
	/// Starts the timer under the key to fire after the given time from now, or moves an existing
	/// one to that time and tag (the same object is kept, so held references see the change).
	/// </summary>
	public BgTimer AddOrUpdateBgTimer(string key, int hours, int minutes, int seconds, string tag = "")
	{
		DateTime time = DateTime.UtcNow + new TimeSpan(hours, minutes, seconds);
		lock (bgLock)
		{
			Dictionary<string, BgTimer> all = GetBgTimers();
			BgTimer bgTimer;
			if (!all.TryGetValue(key, out bgTimer))
			{
				bgTimer = new BgTimer(key);
				all[key] = bgTimer;
			}
			bgTimer.tag = tag ?? string.Empty;
			bgTimer.time = time;
			SaveBgTimers();
			return bgTimer;
		}
	}

	/// <summary>
	/// Null when no timer runs under the key. A due timer stays here until Update posts it.
	/// </summary>
	public BgTimer GetBgTimer(string key)
	{
		if (key == null)
		{
			return null;
		}
		lock (bgLock)
		{
			BgTimer bgTimer;
			GetBgTimers().TryGetValue(key, out bgTimer);
			return bgTimer;
		}
	}

	/// <summary>
	/// A removed timer is never posted.
	/// </summary>
	public void RemoveBgTimer(string key)
	{
		if (key == null)
		{
			return;
		}
		lock (bgLock)
		{
			if (GetBgTimers().Remove(key))
			{
				SaveBgTimers();
			}
		}
	}

	/// <summary>
	/// Removes the timers due at now and returns them, earliest first.
	/// </summary>
	private List<BgTimer> TakeDueBgTimers(DateTime now)
	{
		List<BgTimer> due = new List<BgTimer>();
		lock (bgLock)
		{
			foreach (BgTimer bgTimer in GetBgTimers().Values)
			{
				if (bgTimer.time <= now)
				{
					due.Add(bgTimer);
				}
			}
			if (due.Count > 0)
			{
				for (int i = 0; i < due.Count; i++)
				{
					bgTimers.Remove(due[i].key);
				}
				SaveBgTimers();
				due.Sort((a, b) => a.time.CompareTo(b.time));
			}
		}
		return due;
	}

	private Dictionary<string, BgTimer> GetBgTimers()
	{
		if (bgTimers == null)
		{
			bgTimers = LoadBgTimers();
		}
		return bgTimers;
	}

	/// <summary>
	/// Saved form: "key,tag,ticks" entries joined by ';', key and tag escaped as URI data.
	/// </summary>
	private void SaveBgTimers()
	{
		StringBuilder sb = new StringBuilder();
		foreach (BgTimer bgTimer in bgTimers.Values)
		{
			if (sb.Length > 0)
			{
				sb.Append(';');
			}
			sb.Append(Uri.EscapeDataString(bgTimer.key)).Append(',')
				.Append(Uri.EscapeDataString(bgTimer.tag ?? string.Empty)).Append(',')
				.Append(bgTimer.time.Ticks);
		}
		PlayerPrefs.SetString(PREF_BG_TIMERS, sb.ToString());
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Malformed entries are skipped.
	/// </summary>
	private static Dictionary<string, BgTimer> LoadBgTimers()
	{
		Dictionary<string, BgTimer> all = new Dictionary<string, BgTimer>();
		string saved = PlayerPrefs.GetString(PREF_BG_TIMERS, string.Empty);
		if (string.IsNullOrEmpty(saved))
		{
			return all;
		}
		string[] entries = saved.Split(';');
		for (int i = 0; i < entries.Length; i++)
		{
			string[] parts = entries[i].Split(',');
			long ticks;
			if (parts.Length != 3 || !long.TryParse(parts[2], out ticks)
				|| ticks < DateTime.MinValue.Ticks || ticks > DateTime.MaxValue.Ticks)
			{
				continue;
			}
			BgTimer bgTimer = new BgTimer(Uri.UnescapeDataString(parts[0]));
			bgTimer.tag = Uri.UnescapeDataString(parts[1]);
			bgTimer.time = new DateTime(ticks, DateTimeKind.Utc);
			all[bgTimer.key] = bgTimer;
		}
		return all;
	}

	#endregion

	#region game timers

	/// <summary>
	/// The in-game timer of that name, created stopped on first request.
	/// </summary>
	public Timer GetTimer(string name)
	{
		Timer timer;
		if (!timers.TryGetValue(name, out timer))
		{
			timer = new Timer();
			timers[name] = timer;
		}
		return timer;
	}

	#endregion

	private void Update()
	{
		// A duplicate waiting for its Destroy does nothing.
		if (sInstance != this)
		{
			return;
		}

		float deltaTime = Time.deltaTime;
		List<Timer> running = new List<Timer>(timers.Values);
		for (int i = 0; i < running.Count; i++)
		{
			running[i].Tick(deltaTime);
		}

		List<BgTimer> due = TakeDueBgTimers(DateTime.UtcNow);
		for (int i = 0; i < due.Count; i++)
		{
			DoodleLegion.Instance.EventPost<BgTimer>(due[i]);
		}
	}

	/// <summary>
	/// A wall-clock countdown that survives restarts; see the file comment.
	/// </summary>
	public class BgTimer
	{
		public string key;

		/// <summary>
		/// Free text for the owner, e.g. the offer kind "48H" or an upgraded part's name.
		/// </summary>
		public string tag;

		/// <summary>
		/// When the timer fires, in UTC.
		/// </summary>
		public DateTime time;

		internal BgTimer(string key)
		{
			this.key = key;
		}

		public bool IsDone()
		{
			return time <= DateTime.UtcNow;
		}

		/// <summary>
		/// Time left as hours:minutes:seconds, hours not wrapped at a day ("47:59:59"), whole
		/// seconds rounded down; past the fire time it is negative, e.g. "-00:00:01".
		/// </summary>
		public string GetTimeStr()
		{
			long seconds = (long)Math.Floor((time - DateTime.UtcNow).TotalSeconds);
			string sign = seconds < 0 ? "-" : string.Empty;
			seconds = Math.Abs(seconds);
			return string.Format("{0}{1:00}:{2:00}:{3:00}", sign, seconds / 3600, seconds / 60 % 60, seconds % 60);
		}
	}

	/// <summary>
	/// An in-game stopwatch with a limit: Start(limit) counts game seconds up from 0 and raises
	/// OnTimeUp when the limit is reached. It raises OnUpdate on each frame it runs.
	/// </summary>
	public class Timer
	{
		public enum TimerEvent
		{
			OnStart,
			OnUpdate,
			OnPause,
			OnContinue,
			OnStop,
			OnTimeUp
		}

		/// <summary>
		/// Game seconds since Start, the limit once time is up; -1 until the first Start, as its
		/// owner sets it again for "not started".
		/// </summary>
		public float currentTime = -1;

		public Action<TimerEvent> onTimerEvent;

		private float limit;

		private bool running;

		private bool paused;

		public float CurrentTime
		{
			get
			{
				return currentTime;
			}
		}

		/// <summary>
		/// Restarts from 0 with a limit in seconds, running and not paused.
		/// </summary>
		public void Start(int time)
		{
			limit = time;
			currentTime = 0;
			running = true;
			paused = false;
			Raise(TimerEvent.OnStart);
		}

		public void Pause()
		{
			if (running && !paused)
			{
				paused = true;
				Raise(TimerEvent.OnPause);
			}
		}

		public void Continue()
		{
			if (running && paused)
			{
				paused = false;
				Raise(TimerEvent.OnContinue);
			}
		}

		/// <summary>
		/// Keeps currentTime; does nothing on a timer that is not running.
		/// </summary>
		public void Stop()
		{
			if (running)
			{
				running = false;
				paused = false;
				Raise(TimerEvent.OnStop);
			}
		}

		internal void Tick(float deltaTime)
		{
			if (!running || paused)
			{
				return;
			}
			currentTime += deltaTime;
			if (currentTime >= limit)
			{
				currentTime = limit;
				running = false;
				Raise(TimerEvent.OnUpdate);
				Raise(TimerEvent.OnTimeUp);
			}
			else
			{
				Raise(TimerEvent.OnUpdate);
			}
		}

		private void Raise(TimerEvent timerEvent)
		{
			if (onTimerEvent != null)
			{
				onTimerEvent(timerEvent);
			}
		}
	}
}
