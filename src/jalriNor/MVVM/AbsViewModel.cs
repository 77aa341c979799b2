using System.Reflection;
using UnityEngine;

namespace jalriNor.MVVM
{
	/// <summary>
	/// Abs view model.
	/// </summary>
	public abstract class AbsViewModel : MonoBehaviour
	{
		/// <summary>
		/// Awake this instance.
		/// </summary>
		public virtual void Awake() {
			// Instance alone, without Public or NonPublic, matches no fields.
			foreach (FieldInfo fieldInfo in GetType().GetFields(BindingFlags.Instance)) {
			}
		}
	}
}
