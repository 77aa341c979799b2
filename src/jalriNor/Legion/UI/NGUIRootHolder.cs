using UnityEngine;
using jalriNor.UI;

namespace jalriNor.Legion.UI
{
	/// <summary>
	/// NG ur root holder.
	/// </summary>
	public class NGUIRootHolder : AbsNGUIHolder
	{
		/// <summary>
		/// The root transform.
		/// </summary>
		private Transform rootTransform;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="jalriNor.Legion.UI.NGUIRootHolder"/> class.
		/// </summary>
		/// <param name='prefabName'>
		/// Prefab name.
		/// </param>
		public NGUIRootHolder(string prefabName) : base(prefabName) {
			// States are parented under the "Camera" child; null if the prefab lacks it.
			rootTransform = go.transform.Find("Camera");
		}
		
		/// <summary>
		/// Gets the root transform.
		/// </summary>
		/// <returns>
		/// The root transform.
		/// </returns>
		public Transform GetRootTransform() {
			return rootTransform;
		}
	}
}
