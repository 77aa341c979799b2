/*
 * Base component for game items that caches common components and routes physics events as
 * messages. When this object touches another AbsItem, that item's Handle is called with this one
 * as source, so each item learns of contacts from its partner. Handle first notifies registered
 * listeners, then builds a SwitchMessage through MessageHelper and passes it to an overridable
 * overload.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Devs;
using jalriNor.Unity;
using jalriNor.Sniper;
using System;

using jalriNor.Sniper.Messages;

namespace jalriNor.Sniper.Core {
	public abstract class AbsItem : MonoBehaviour, IMessageHandler {
		
		public Group group;
		
		public Transform _transform;
		public Animation _animation;
		public Rigidbody _rigidbody;

		public delegate void HandleListener (AbsItem item, IMessageHandler source, MessageType messageType, params object[] messages);
		private HandleListener handleListeners;

		public event HandleListener handleListener {
			add{handleListeners += value;}
			remove{handleListeners -= value;}
		}

		public enum Group {
			Item, Scene, ManBad, ManGood, Player
		}

		/// <summary>
		/// Fields set in the inspector are kept; only missing ones fall back to the legacy
		/// component shortcuts.
		/// </summary>
		public virtual void Awake () {
			if (_transform == null) {
				_transform = transform;
			}
			
			if (_animation == null) {
				_animation = animation;
			}

			if (_rigidbody == null) {
				_rigidbody = rigidbody;
			} 
		}
		
		#region Unity3d方法
		public virtual void OnCollisionEnter(Collision collision)
		{
			AbsItem item = collision.gameObject.GetComponent<AbsItem>();
			if (item != null) {
				item.Handle(this, MessageType.OnCollisionEnter, collision);
			}
		}
		
		public virtual void OnCollisionExit(Collision collision)
		{
			AbsItem item =  collision.gameObject.GetComponent<AbsItem>();
			if (item != null) {
				item.Handle(this, MessageType.OnCollisionExit, collision);
			}
		}
		
		/// <summary>
		/// Stay events are not forwarded; subclasses may override these empty hooks.
		/// </summary>
		public virtual void OnCollisionStay(Collision collision)
		{
			
		}
		
		public virtual void OnTriggerEnter(Collider other)
		{
			AbsItem item =  other.gameObject.GetComponent<AbsItem>();
			if (item != null) {
				item.Handle(this, MessageType.OnTriggerEnter, other);
			}
		}
		
		public virtual void OnTriggerExit(Collider other)
		{
			AbsItem item =  other.gameObject.GetComponent<AbsItem>();
			if (item != null) {
				item.Handle(this, MessageType.OnTriggerExit, other);
			}
		}
		
		public virtual void OnTriggerStay(Collider other)
		{
			
		}
		#endregion

		#region 消息方法public
		public virtual T Handle<T>(IMessageHandler source, MessageType messageType, params object[] messages) where T:class
		{
			if (handleListeners != null) {
				handleListeners(this, source, messageType, messages);
			}

			SwitchMessage<MessageType, T> switchMessage = MessageHelper.OnMessage<T>(messageType, messages);
			Handle<T>(source, switchMessage, messages);
			return switchMessage.result;
		}
		
		public virtual void Handle(IMessageHandler source, MessageType messageType, params object[] messages) 
		{
			try {
				// Exceptions from listeners or subclass handlers are logged instead of rethrown,
				// so a failing handler cannot break the physics callback that called it.
				Handle<object>(source, messageType, messages);
			} catch(Exception e) {
				Logger.E(e);
			}
		}

		/// <summary>
		/// Empty by default; subclasses override it to react to the message, and the generic Handle
		/// returns switchMessage.result afterwards.
		/// </summary>
		public virtual void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages) where T:class
		{

		}

		#endregion
	}
}
