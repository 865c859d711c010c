/*
 * Spins the object each frame about three axes, at 60, 30 and 12 degrees per second.
 */
using UnityEngine;

public class RotateFlareHolder : MonoBehaviour {

	void Update () 
	{

		transform.Rotate(Vector3.down* Time.deltaTime*60);

		transform.Rotate(Vector3.left* Time.deltaTime*30);

		transform.Rotate(Vector3.back* Time.deltaTime*12);

	}
}
