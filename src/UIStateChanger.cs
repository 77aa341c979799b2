/*
 * Holds a state name set in the Inspector; Start does nothing.
 */
using UnityEngine;

public class UIStateChanger : MonoBehaviour {

    public string stateName;

    void Start () {

	}
}
