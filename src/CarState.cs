using UnityEngine;
using jalriNor.Fsm;

public enum CarState
{
	Idle,
	WalkTo,
	RunTo,
	Dead,
	SendEvent,
}
