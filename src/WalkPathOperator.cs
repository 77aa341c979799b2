/*
 * Walks the player along the path with iTween. It sets the player's view and state, then starts
 * the walk animation and hides the playing UI. When the path ends it stops the sound, plays the
 * walk-done and idle animations, and shows and resets the UI again.
 */
using UnityEngine;

public class WalkPathOperator : PathOperator {

	public SoundOperator soundOperator;

	public override void WakeUp ()
	{
		// Set before base.WakeUp, which reads it when the delayed path setup runs.
		useItween= true;
		base.WakeUp ();
		// After 0.3 seconds, starts the walk sound and resets the player's view angles, camera
		// choice and zoom, then sets the player to Idle.
		Handler.Instance.HandleDelay( ()=>{
			soundOperator.audioSource.Play();
			GameManager.Instance.playerController.viewLocalEuler = Vector2.zero;
			GameManager.Instance.playerController.handCamera.enabled = true;
			GameManager.Instance.playerController.handAimCamera.enabled = false;
			PlayerZoom.Instance.slider.value =0;
			GameManager.Instance.playerController.zoom = 0;
			GameManager.Instance.playerController.ChangeState( PlayerState.Idle);
		}, 0.3f, false);
		
		// After 0.8 seconds, starts the gun's walk animation and hides the playing UI.
		Handler.Instance.HandleDelay( ()=>{
			StartCoroutine( GameManager.Instance.playerController.gun.WalkC( GameManager.Instance.playerController));
			var s = NGUIManager.Instance.GetState( typeof(PlayingState).Name) as PlayingState;
			s.go.SetActiveRecursively( false);
		}, 0.8f, false);
	} 
	

	public override void OnComplete ()
	{

		base.OnComplete ();
		soundOperator.audioSource.Stop();
		// Sets the sound operator's ignoreOperator flag after stopping its audio.
		soundOperator.ignoreOperator = true;
		StartCoroutine( GameManager.Instance.playerController.gun.WalkDoneC( GameManager.Instance.playerController));
		StartCoroutine( GameManager.Instance.playerController.gun.IdleC( GameManager.Instance.playerController));
	                                                                     
		var s = NGUIManager.Instance.GetState( typeof(PlayingState).Name) as PlayingState;
		s.go.SetActiveRecursively( true);
		s.Reset();
	}

	
}
