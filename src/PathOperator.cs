/*
 * Moves a spawned target item along a named iTween path once a delay has passed. It uses either
 * iTween's path tween or its own coroutine, and both end in the OnComplete hook. The coroutine
 * spaces time by distance, so speed along the path stays the same for the whole duration. A helper
 * child transform is used to work out which way to face.
 */
using UnityEngine;
using System.Collections;

public class PathOperator : AbsOperator {

	public iTweenPath itweenPath;

	/// <summary>
	/// Helper transform that is moved onto the item each frame and pointed at the next node, giving
	/// the rotation to ease toward.
	/// </summary>
	private Transform lookTrans;

	public bool useItween;

	public float rotateSpeed =1.0f;
public override void WakeUp(){
	base.WakeUp();
	// Created in WakeUp, so MoveTo must not run before WakeUp has.
	lookTrans = new GameObject( "lookTrans").transform;
	lookTrans.parent = transform;


	// The lookup and path setup wait for delay, so the target item only has to exist by then.
	// Reading nodes[0] and nodes[1] means the path needs at least two nodes.
	Handler.Instance.HandleDelay( ()=>{
	targetItem = SpawnManager.Instance.GetSpawnItem( targetId);
		
	itweenPath.pathName = spawnInfo.ID;
	itweenPath.AddToPath();
	targetItem.gameObject.transform.position = itweenPath.nodes[0];
	targetItem.gameObject.transform.LookAt( itweenPath.nodes[1], Vector3.up);

	if( useItween){
		// The path tween calls OnComplete on this object, the same hook MoveTo calls at its end.
		iTween.MoveTo( targetItem.gameObject, iTween.Hash( "path", itweenPath.nodes.ToArray(), "time", duration, "looptype", iTween.LoopType.none, "easetype", iTween.EaseType.linear, "looktime", 0.1f, "orienttopath",true ,"oncomplete", "OnComplete", "oncompletetarget",gameObject));
	}else{
		StartCoroutine( MoveTo());
	}
		
	}, delay, true);
	
}


IEnumerator MoveTo(){
	var t = targetItem.gameObject.transform;
	int startIndex = 0;
	int endIndex = 0;
	int j = 0;

	float runTime= 0;
	float totalTime = duration;
	// Holds the cumulative distance from node 0 to node i+1. For nodes (0,0,0),(3,0,0),(4,0,0)
	// this gives [3,4] with totalDistance 4.
	float[] nodesDistance = new float[ itweenPath.nodes.Count-1];
	float totalDistance = 0;
	for( int i=0;i< itweenPath.nodes.Count-1;i++){
		var p_1 = itweenPath.nodes[i];
		var p_2 = itweenPath.nodes[i+1];

		totalDistance += Vector3.Distance( p_1, p_2);
		nodesDistance[i] = totalDistance;
		
	}

	
	while( runTime <= totalTime ){
		// Finds the node the item currently sits on (within 0.1). startIndex is that node,
		// endIndex the node before it and j the node after it, clamped at both ends.
		for( int i=0;i< itweenPath.nodes.Count;i++){
			var position = itweenPath.nodes[i];
			if( Vector3.Distance( t.position, position)<0.1f){
				startIndex = i;
				endIndex = startIndex != 0 ? startIndex -1 : 0;
				j = startIndex != itweenPath.nodes.Count - 1 ? startIndex + 1 : startIndex;
			}
		}
		
		var p1 = itweenPath.nodes[ startIndex];
		var p2 = itweenPath.nodes[ j];

		// These are the fractions of total path length at the current node and at the next node.
		// From node 0 in the example they are 0 and 0.75.
		var distanceRatio_1 = startIndex != endIndex ? nodesDistance[endIndex]/totalDistance : 0;
		var distanceRatio_2 = nodesDistance[Mathf.Min( startIndex, nodesDistance.Length - 1)]/totalDistance;

		var timeRatio = runTime/totalTime;


		// Remaps elapsed time onto the segment. At timeRatio 0.375 the value is
		// (0.375-0)/(0.75-0)=0.5, so the item sits at (1.5,0,0). Lerp clamps the value, so the
		// item waits on p2 until that node is detected.
		t.position = Vector3.Lerp( p1, p2, 
	                          (timeRatio-distanceRatio_1)/(distanceRatio_2-distanceRatio_1));

		lookTrans.position = t.position;
		lookTrans.LookAt( p2, Vector3.up);
		// Eases the item toward facing p2 rather than snapping to it; a larger rotateSpeed turns
		// faster.
		t.rotation = Quaternion.Lerp( t.rotation, lookTrans.rotation, Time.deltaTime * rotateSpeed);
		
		runTime+= Time.deltaTime;
		
		yield return null;   
	}
	
	OnComplete();
}
/// <summary>
/// Empty hook for subclasses, called when the path finishes.
/// </summary>
public virtual void OnComplete(){
}
}
