/*
 * A ball that counts a goal once, resets itself after going out of bounds, and gets launched by
 * hits and explosions. Goal and SoccerBounds call Score and OutOfBounds. The scored flag blocks
 * any further launch or reset until Reset clears it.
 */
using jalriNor.Legion;

using UnityEngine;
using System;
using jalriNor.Cs;
using jalriNor.Sniper.Messages;

public class Soccer : AbsBall {

	public bool scored;

	public Action onScore;
	public Action onOutOfBounds;

	public float hitWeight = 0.5f;
	public float targetWeight = 0.5f;

	/// <summary>
	/// The scored guard keeps the goal count, callback and event to one per goal. The 3-second
	/// deactivation is still scheduled on every call.
	/// </summary>
	public virtual void Score(){
		if (!scored) {
			
			scored = true;
			Singleton<GameContext>.Instance.og_goal_count += 1;
			if( onScore!=null)
				onScore();

			Singleton<DoodleLegion>.Instance.EventPost( new SoccerGoalEvent());
		}
		
		Handler.Instance.HandleDelay( ()=>{
			gameObject.SetActiveRecursively( false);
		}, 3, true);
	}

	public virtual void OutOfBounds(){
		// Ignored once a goal is scored. Otherwise the ball is put back after 1 second.
		if (!scored) {
			if( onOutOfBounds!=null)
				onOutOfBounds();
			Singleton<DoodleLegion>.Instance.EventPost( new SoccerOutEvent());
			Handler.Instance.HandleDelay( ()=>{
				Reset();
			}, 1, true);
		}
	}
	//reset position
	public virtual void Reset(){
		// Clearing scored lets the ball be counted and launched again. Position returns to the
		// local origin under its parent.
		scored = false;
		_transform.localPosition = Vector3.zero;
		_rigidbody.velocity = Vector3.zero;
	}

	public override void Handle<T> (IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
	{
		// Pushes the ball away from the blast, blended toward the SoccerTarget when one exists.
		// Away (1,0,0) and toward target (0,0,1) at weights 0.5/0.5 give (0.5,0,0.5), so the
		// velocity is about (10.6,0,10.6), at speed 15.
		switchMessage.Case<Vector3>( MessageType.OnExplodeForce, position => {
			if( !scored){
				var target= SpawnManager.Instance.GetSpawnItem<SoccerTarget>();
				var vec = _transform.position - position;
				if( target!=null){
					vec = (_transform.position - position).normalized*hitWeight+(target.transform.position-_transform.position).normalized * targetWeight;
				}
				_rigidbody.velocity = vec.normalized * 15;
			}
		}).Case<Vector3, Vector3>( MessageType.OnHit, (position, normal) => {
			if( !scored){
				var target= SpawnManager.Instance.GetSpawnItem<SoccerTarget>();
				var vec = _transform.position - position;
				if( target!=null){
					vec = (_transform.position - position).normalized*hitWeight+(target.transform.position-_transform.position).normalized * targetWeight;
				}
				_rigidbody.velocity = vec.normalized * 15;
			}
		})
			.Case<Vector3, Vector3>( MessageType.OnTriggerEnter, (position, normal) => {
			// Trigger contact uses only the direction away from the contact point, with no pull
			// toward the target.
			if( !scored){
				var vec = _transform.position - position;
				_rigidbody.velocity = vec.normalized * 15;
			}
		}).
			Case<int, SWValue<bool>>( MessageType.IsLastShot, (attack)=>{
			// A ball never reports the last shot.
			return new SWValue<bool>( false);
			
		});
		base.Handle(source, switchMessage, messages);
		
	}
}
