namespace jalriNor.MVVM
{
	/// <summary>
	/// Abstraction MVVM command.
	/// </summary>
	public abstract class AbsMVVMCommand<TInput, TOutput>
	{
		/// <summary>
		/// Execute the specified input.
		/// </summary>
		/// <param name='input'>
		/// Input.
		/// </param>
		public abstract TOutput Execute(TInput input);
	}
}
