/*
 * Sets a game-context counter to 1, then logs an expression evaluated against it.
 */
using UnityEngine;
using jalriNor.Cs;

public class ExpressionTest : MonoBehaviour {
	void Start(){
		((GameContext)Singleton<GameContext>.Instance).og_time_used = 1;
		Debug.Log(GameContextBoolExpression.Get("og_time_used>=-1").Value ());
	}
	void Update () {

	}
}
