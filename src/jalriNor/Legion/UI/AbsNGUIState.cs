using jalriNor.Maths;
using jalriNor.UI;
using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Async;

namespace jalriNor.Legion.UI
{
	/// <summary>
	/// Abs NGUI state.
	/// </summary>
	[Serializable]
	public abstract class AbsNGUIState : AbsCoroutineUIState
	{
		/// <summary>
		/// The state gameobject.
		/// </summary>
		public GameObject go;
		
		/// <summary>
		/// The NGUI comp holders.
		/// </summary>
		public List<NGUICompHolder> nguiCompHolders = new List<NGUICompHolder>();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="jalriNor.Legion.UI.AbsNGUIState"/> class.
		/// </summary>
		public AbsNGUIState ()
		{
			// The object is named after the concrete type, so each screen shows up by its class
			// name in the hierarchy; it is created before Init so subclasses can parent things
			// under it.
			go = new GameObject(GetType().Name);
			// Init runs from the base constructor, before any field initializers of the derived
			// class have been applied to its own body, so Init must not rely on derived
			// constructor work.
			Init();
		}

		/// <summary>
		/// Init this instance.
		/// </summary>
		public abstract void Init();

		/// <summary>
		/// Reset the specified messages.
		/// </summary>
		/// <param name='messages'>
		/// Messages.
		/// </param>
		public abstract void Reset(params object[] messages);

		/// <summary>
		/// Raises the click event.
		/// </summary>
		/// <param name='go'>
		/// Go.
		/// </param>
		public abstract void OnClick(GameObject go);

		/// <summary>
		/// Raises the drag event.
		/// </summary>
		/// <param name='go'>
		/// Go.
		/// </param>
		/// <param name='delta'>
		/// Delta.
		/// </param>
		public abstract void OnDrag(GameObject go, Vector2 delta);

		/// <summary>
		/// Raises the press event.
		/// </summary>
		/// <param name='go'>
		/// Go.
		/// </param>
		/// <param name='pressed'>
		/// If set to <c>true</c> pressed.
		/// </param>
		public abstract void OnPress(GameObject go, bool pressed);

		/// <summary>
		/// Raises the hover event.
		/// </summary>
		/// <param name='go'>
		/// Go.
		/// </param>
		/// <param name='isOver'>
		/// If set to <c>true</c> is over.
		/// </param>
		public abstract void OnHover(GameObject go, bool isOver);

		/// <summary>
		/// Gets the comp holder.
		/// </summary>
		/// <returns>
		/// The comp holder.
		/// </returns>
		/// <param name='prefabName'>
		/// Prefab name.
		/// </param>
		public NGUICompHolder GetCompHolder(string prefabName) {
			// Linear search by prefab name; the first holder with a matching name wins, and a null
			// prefabName on any holder throws here.
			for (int i = 0; i < nguiCompHolders.Count; i++) {
				NGUICompHolder nguiCompHolder = nguiCompHolders[i];
				if(nguiCompHolder.prefabName.Equals(prefabName)) {
					return nguiCompHolder;
				}
			}
			
			// No holder with that prefab name on this state.
			return null;
		}

		/// <summary>
		/// Adds the comp holder.
		/// </summary>
		/// <param name='compHolder'>
		/// Comp holder.
		/// </param>
		public void AddCompHolder(NGUICompHolder compHolder) {
			// Adding the same holder twice is ignored, so its events are never subscribed twice.
			if(!nguiCompHolders.Contains(compHolder)) {
				nguiCompHolders.Add(compHolder);
				
				// Re-parents the holder under this state so Active and Destroy of the state reach
				// it.
				compHolder.go.transform.parent = go.transform;
				compHolder.go.transform.localPosition = Vector3.zero;

				// Only NGUIClick components present at this moment are wired; children added later
				// get no handlers.
				foreach (NGUIClick comp in compHolder.go.GetComponentsInChildren<NGUIClick>())
				{
					comp.onOriginClick += OnClick;
					comp.onDrag += OnDrag;
					comp.onPress += OnPress;
					comp.onHover += OnHover;
				}
			}
		}

		/// <summary>
		/// Removes the comp holder.
		/// </summary>
		/// <param name='compHolder'>
		/// Comp holder.
		/// </param>
		public void RemoveCompHolder(NGUICompHolder compHolder) {
			// Holders this state does not own are left untouched.
			if(nguiCompHolders.Contains(compHolder)) {
				nguiCompHolders.Remove(compHolder);
				compHolder.go.transform.parent = null;

				// Unsubscribes the NGUIClick handlers subscribed in AddCompHolder.
				foreach(NGUIClick comp in compHolder.go.GetComponentsInChildren<NGUIClick>()) {
					comp.onOriginClick -= OnClick;
					comp.onDrag -= OnDrag;
					comp.onPress -= OnPress;
					comp.onHover -= OnHover;
				}
			}
		}
		
		/// <summary>
		/// Active the specified active.
		/// </summary>
		/// <param name='active'>
		/// Active.
		/// </param>
		public virtual void Active(bool active) {
			// Turns every owned holder on or off; the state's own object is not toggled here.
			for (int i = 0; i < nguiCompHolders.Count; i++) {
				NGUICompHolder nguiCompHolder = nguiCompHolders[i];
				nguiCompHolder.go.SetActiveRecursively(active);
			}
		}

		/// <summary>
		/// Destroy this instance.
		/// </summary>
		public virtual void Destroy() {
			// Each holder is destroyed before the list is cleared and before the state object
			// itself goes.
			for (int i = 0; i < nguiCompHolders.Count; i++) {
				NGUICompHolder nguiCompHolder = nguiCompHolders[i];
				nguiCompHolder.Destroy();
			}
			nguiCompHolders.Clear();
			
			UnityEngine.Object.Destroy(go);
		}

		/// <summary>
		/// Prepare this instance.
		/// </summary>
		public override void Prepare ()
		{
			
		}

		/// <summary>
		/// Key this instance.
		/// </summary>
		public override string Key ()
		{
			// The key is the runtime class name, matching the key NGUIManager stores states under.
			return GetType().Name;
		}
	}
}
