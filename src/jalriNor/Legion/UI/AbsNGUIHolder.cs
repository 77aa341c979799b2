using UnityEngine;
using jalriNor.Unity.Res;

namespace jalriNor.Legion.UI
{
	/// <summary>
	/// Abs NGUI holder: owns one instance of a UI prefab.
	/// </summary>
	public abstract class AbsNGUIHolder
	{
		/// <summary>
		/// The instantiated prefab.
		/// </summary>
		public GameObject go;
		
		/// <summary>
		/// The prefab name, a path under Resources.
		/// </summary>
		public string prefabName;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="jalriNor.Legion.UI.AbsNGUIHolder"/> class.
		/// </summary>
		protected AbsNGUIHolder ()
		{
			// Nothing is loaded here; subclasses set prefabName first and then call Init.
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="jalriNor.Legion.UI.AbsNGUIHolder"/> class.
		/// </summary>
		/// <param name='prefabName'>
		/// Prefab name.
		/// </param>
		protected AbsNGUIHolder (string prefabName)
		{
			this.prefabName = prefabName;
			// go exists by the time the subclass constructor body runs.
			Init();
		}
		
		/// <summary>
		/// Init this instance.
		/// </summary>
		public virtual void Init () {
			go = ResManager.Instantiate<GameObject>(prefabName);
			// The copy keeps the prefab's name instead of "name(Clone)", so paths such as
			// "loadingpanel/loading_loadingring_01" from the state object find it.
			go.name = prefabName;
		}
		
		/// <summary>
		/// Destroy this instance.
		/// </summary>
		public virtual void Destroy () {
			if(go != null) {
				Object.Destroy(go);
			}
		}
		
		/// <summary>
		/// Reset the specified messages.
		/// </summary>
		/// <param name='messages'>
		/// Messages.
		/// </param>
		public virtual void Reset (params object[] messages) {
			
		}
	}
}
