/*
 * Spins its object 1.5 degrees about z each physics step.
 */
using UnityEngine;

public class rotateCoinScript : MonoBehaviour {

	void FixedUpdate () 
	{
		transform.Rotate(0, 0, 1.5f);
	}
}
