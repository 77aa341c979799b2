using System;
using UnityEngine;
using jalriNor.UI;

namespace jalriNor.Legion.UI
{
	/// <summary>
	/// NGU comp holder.
	/// </summary>
	public class NGUICompHolder : AbsNGUIHolder
	{
		/// <summary>
		/// The relative offset.
		/// </summary>
		public Vector2 relativeOffset;
		
		/// <summary>
		/// The size of the relative.
		/// </summary>
		public Vector2 relativeSize;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="jalriNor.Legion.UI.NGUICompHolder"/> class.
		/// </summary>
		public NGUICompHolder ()
		{
			
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="jalriNor.Legion.UI.NGUICompHolder"/> class.
		/// </summary>
		/// <param name='prefabName'>
		/// Prefab name.
		/// </param>
		public NGUICompHolder(string prefabName) {
			// The prefab name must be set before Init, which uses it.
			this.prefabName = prefabName;
			Init();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="jalriNor.Legion.UI.NGUICompHolder"/> class.
		/// </summary>
		/// <param name='prefabName'>
		/// Prefab name.
		/// </param>
		/// <param name='relativeOffset'>
		/// Relative offset.
		/// </param>
		/// <param name='relativeSize'>
		/// Relative size.
		/// </param>
		public NGUICompHolder(string prefabName, Vector2 relativeOffset, Vector2 relativeSize) {
			// Offset and size must be set before Init copies them onto the anchor and stretch.
			this.prefabName = prefabName;
			this.relativeOffset = relativeOffset;
			this.relativeSize = relativeSize;
			Init();
		}
		
		/// <summary>
		/// Init this instance.
		/// </summary>
		public override void Init () {
			base.Init();
			
			// Anchor and stretch are optional on the prefab; absent ones are skipped.
			UIAnchor anchor = go.GetComponent<UIAnchor>();
			if(null != anchor) {
				anchor.relativeOffset = relativeOffset;
				anchor.enabled = true;
			}
			
			UIStretch stretch = go.GetComponent<UIStretch>();
			if(null != stretch) {
				stretch.relativeSize = relativeSize;
				stretch.enabled = true;
			}

			// Every collider in the prefab routes click, drag and press to this holder's virtual
			// handlers.
			Collider[] cs = go.GetComponentsInChildren<Collider>();
			for (int i = 0; i < cs.Length; i++) {
				UIEventListener.Get(cs[i].gameObject).onClick += OnClick;
				UIEventListener.Get(cs[i].gameObject).onDrag += OnDrag;
				UIEventListener.Get(cs[i].gameObject).onPress += OnPress;
			}
		}
		
		/// <summary>
		/// Gets the comp.
		/// </summary>
		/// <returns>
		/// The comp.
		/// </returns>
		/// <param name='path'>
		/// Path.
		/// </param>
		/// <typeparam name='T'>
		/// The 1st type parameter.
		/// </typeparam>
		public virtual T GetComponent<T>(string path) where T : Component {
			// A missing path makes Find return null and the call throw; the catch turns that into
			// a null result.
			try {
				return go.transform.Find(path).GetComponent<T>();
			} catch(Exception) {
				
			}
			
			return null;
		}
		
		/// <summary>
		/// Gets the child.
		/// </summary>
		/// <returns>
		/// The child.
		/// </returns>
		/// <param name='path'>
		/// Path.
		/// </param>
		public virtual GameObject GetChild(string path) {
			// Unlike GetComponent, a missing path throws here.
			return go.transform.Find(path).gameObject;
		}

		/// <summary>
		/// Raises the click event.
		/// </summary>
		/// <param name='go'>
		/// Go.
		/// </param>
		public virtual void OnClick(GameObject go) {
			
		}
		
		
		/// <summary>
		/// Raises the drag event.
		/// </summary>
		/// <param name='go'>
		/// Go.
		/// </param>
		/// <param name='delta'>
		/// Delta.
		/// </param>
		public virtual void OnDrag(GameObject go, Vector2 delta) {
			
		}
		
		/// <summary>
		/// Raises the press event.
		/// </summary>
		/// <param name='go'>
		/// Go.
		/// </param>
		/// <param name='pressed'>
		/// If set to <c>true</c> pressed.
		/// </param>
		public virtual void OnPress(GameObject go, bool pressed) {
			
		}
	}
}
