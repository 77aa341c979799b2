using UnityEngine;

namespace org.critterai.agent.task
{
    /// <summary>
    /// Defines a condition.
    /// </summary>
	public interface ICondition
	{
        /// <summary>
        /// Evaluates the condition.
        /// </summary>
        /// <returns>True if the condition is considered met.</returns>
		bool EvaluateCondition(AgentContext context);
	}
	
	
}
