/*
 * Moves the object with W, A, S and D at speed units per second along its own axes, pinning its
 * world height at 16.
 */
using UnityEngine;

public class Basic_Movement : MonoBehaviour {
	public float speed = 10.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// This runs before the moves, so any height change from tilted axes lasts only until the
		// next frame.
		transform.position = new Vector3(transform.position.x, 16, transform.position.z);
		if (Input.GetKey(KeyCode.W))
		{
			transform.Translate(0,0, speed * Time.deltaTime);
		}
		
		if (Input.GetKey(KeyCode.S))
		{
			transform.Translate(0, 0, -speed * Time.deltaTime);
		}
		if (Input.GetKey(KeyCode.A))
		{
			transform.Translate(-speed * Time.deltaTime, 0, 0);
		}
		
		if (Input.GetKey(KeyCode.D))
		{
			transform.Translate(speed * Time.deltaTime, 0, 0);
		}
	}
}
