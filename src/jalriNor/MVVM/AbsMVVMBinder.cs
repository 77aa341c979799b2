namespace jalriNor.MVVM
{
	/// <summary>
	/// Absication MVVM binder.
	/// </summary>
	public abstract class AbsMVVMBinder<TModel, TView>
	{
		/// <summary>
		/// Bind the specified model and view.
		/// </summary>
		/// <param name='model'>
		/// Model.
		/// </param>
		/// <param name='view'>
		/// View.
		/// </param>
		public abstract void Bind(TModel model, TView view);
		
		/// <summary>
		/// Bind the specified view and model.
		/// </summary>
		/// <param name='view'>
		/// View.
		/// </param>
		/// <param name='model'>
		/// Model.
		/// </param>
		public abstract void Bind(TView view, TModel model);
	}
}
