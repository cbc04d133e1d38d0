/*
 * Spins the object about its local z axis, 50 degrees per second.
 */
using UnityEngine;

public class rotate : MonoBehaviour {
	void Start () {
		
	}
	void Update () {

		float speed = 50f;
		transform.Rotate (0, 0, speed * Time.deltaTime);
	}
}
