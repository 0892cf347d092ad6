using UnityEngine;

public class RotateWithTarget : MonoBehaviour {
	public Transform targetObject;

	// Update is called once per frame
	void Update () {
		// Copies only the target's yaw and keeps this object's own pitch and roll.
		gameObject.transform.eulerAngles = new Vector3 (transform.eulerAngles.x, targetObject.eulerAngles.y, transform.eulerAngles.z);
	}
}
