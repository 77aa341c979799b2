using UnityEngine;

/// <summary>
/// Shows one of several states: Switch(i) activates the i-th target and deactivates the others;
/// an index outside the list (e.g. -1) deactivates them all. Without targets set, the
/// switcher's children are the states, in order. Used for tab strips (_UI/Switch_Tab: the
/// selected tab's look), on/off toggles (_UI/SwitchMusic: 0 on, -1 off) and two-way choices
/// (_UI/SwitchRecharge: 0 on, 1 off). Once switched, it applies its index again whenever it is
/// enabled, so activating a whole panel (SetActiveRecursively) keeps the chosen state.
/// </summary>
public class UISwitcher : MonoBehaviour
{
	/// <summary>The states in order; empty means the children.</summary>
	public GameObject[] targets = new GameObject[0];

	/// <summary>The state shown; -1 is none.</summary>
	public int index = -1;

	/// <summary>Whether Switch has set index (before that, the states are left as they are).</summary>
	[SerializeField]
	bool switched = false;

	/// <summary>The number of states.</summary>
	public int Count
	{
		get { return targets != null && targets.Length > 0 ? targets.Length : transform.childCount; }
	}

	/// <summary>The state at i (a target or a child), or null outside the list.</summary>
	public GameObject GetState(int i)
	{
		if (i < 0 || i >= Count)
			return null;
		if (targets != null && targets.Length > 0)
			return targets[i];
		return transform.GetChild(i).gameObject;
	}

	/// <summary>Shows the state at index and hides the others; outside the list hides them all.</summary>
	public void Switch(int index)
	{
		this.index = index;
		switched = true;
		Apply();
	}

	void OnEnable()
	{
		if (switched)
			Apply();
	}

	void Apply()
	{
		int count = Count;
		// Hide first, then show, so a state listed twice ends up shown.
		for (int i = 0; i < count; i++)
		{
			GameObject go = GetState(i);
			if (go != null && i != index)
				go.SetActive(false);
		}
		GameObject shown = GetState(index);
		if (shown != null)
			shown.SetActive(true);
	}
}
