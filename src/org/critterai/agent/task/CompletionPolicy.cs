/*
 * Two completion policies, All as zero and Any as one.
 */
namespace org.critterai.agent.task
{
	public enum CompletionPolicy : int
	{
		All = 0,
		Any = 1,
	}
	
	
}
