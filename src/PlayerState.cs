/*
 * Player states, from none and idle through aiming, firing and reloading.
 */
using UnityEngine;

public enum PlayerState
{
	None,
	Idle,
	Aim,
	Fire,
	Reload,
}
