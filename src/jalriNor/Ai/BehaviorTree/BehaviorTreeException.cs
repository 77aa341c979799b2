/*
 * Signals misuse of the behavior tree, such as a null root node or more children than a group node
 * allows.
 */
using System;

namespace jalriNor.Ai.BehaviorTree
{
	public class BehaviorTreeException:  ApplicationException
  	{
      public BehaviorTreeException (string message) : base(message)
      {
      }
      public BehaviorTreeException (string message, Exception innerException) : base(message,innerException)
      	{
      	}
    }
}
