/*
 * Empty abstract layer between AbsItem and the FSM controllers built on it.
 */
using UnityEngine;

using jalriNor.FSM;
using jalriNor.Sniper.Core;

public abstract class AbsController : AbsItem
{
	
}
