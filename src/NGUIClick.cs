using UnityEngine;

/// <summary>
/// The game's click relay for a UI button: it receives NGUI's input messages on its object
/// (OnClick, OnPress, OnDrag, OnHover, sent by UICamera or the host) and raises them as
/// delegates. A click raises onOriginClick(go) and then onClick(go, obj), obj being whatever
/// the list adapters stored on the button (a row index, a data row). While the static
/// sIsEnable is false (NGUIManager's lock) every message is ignored; sLastClick keeps the name
/// of the last object clicked, for the analytics keys.
/// </summary>
public class NGUIClick : MonoBehaviour
{
	public delegate void ClickDelegate(GameObject go, object obj);
	public delegate void VoidDelegate(GameObject go);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void BoolDelegate(GameObject go, bool state);

	/// <summary>The name of the last object clicked while input was on.</summary>
	public static string sLastClick = string.Empty;

	/// <summary>Input on (true) or locked (false) for every NGUIClick.</summary>
	public static bool sIsEnable = true;

	/// <summary>The payload handed to onClick.</summary>
	public object obj;

	public ClickDelegate onClick;
	public VoidDelegate onOriginClick;
	public VectorDelegate onDrag;
	public BoolDelegate onPress;
	public BoolDelegate onHover;

	/// <summary>Drops every subscriber (obj is kept).</summary>
	public void ClearListener()
	{
		onClick = null;
		onOriginClick = null;
		onDrag = null;
		onPress = null;
		onHover = null;
	}

	void OnClick()
	{
		if (!sIsEnable)
			return;
		sLastClick = gameObject.name;
		if (onOriginClick != null)
			onOriginClick(gameObject);
		if (onClick != null)
			onClick(gameObject, obj);
	}

	void OnPress(bool isPressed)
	{
		if (sIsEnable && onPress != null)
			onPress(gameObject, isPressed);
	}

	void OnDrag(Vector2 delta)
	{
		if (sIsEnable && onDrag != null)
			onDrag(gameObject, delta);
	}

	void OnHover(bool isOver)
	{
		if (sIsEnable && onHover != null)
			onHover(gameObject, isOver);
	}
}
