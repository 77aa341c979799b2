/*
 * Lets an item expose a read-only integer priority.
 */
using UnityEngine;


namespace org.critterai
{
	public interface IPriorityItem
	{
		int Priority { get; }
	}
	
}
