using System;

namespace jalriNor.MVVM
{
	/// <summary>
	/// Observer model property.
	/// </summary>
	public class ModelProperty<T>
	{
		/// <summary>
		/// The value.
		/// </summary>
		T _value;

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public T Value {
			// Every assignment notifies, even when the value is unchanged.
			set {
				_value = value;
				
				// With no listener, the value is just stored.
				if(onValueChange != null) {
					onValueChange(_value);
				}
			}

			get {
				return _value;
			}
		}

		/// <summary>
		/// Occurs when on value change.
		/// </summary>
		public Action<T> onValueChange;
	}
}
