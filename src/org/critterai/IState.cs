/*
 * Declares a state with Enter and Update returning success flags, and Exit.
 */
namespace org.critterai
{
	public interface IState
	{
		bool Enter();
		
		bool Update();
		
		void Exit();
	}
}
