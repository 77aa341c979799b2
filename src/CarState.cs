/*
 * States a car can take: idle, moving, dead or sending an event.
 */
using UnityEngine;

public enum CarState
{
	Idle,
	WalkTo,
	RunTo,
	Dead,
	SendEvent,
}
