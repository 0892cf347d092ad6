/*
 * Places this object each frame on the line between DiveCamTarget and CameraTarget, with Weight 0
 * at DiveCamTarget and 1 at CameraTarget.
 */
using UnityEngine;

public class CamToAnimTween : MonoBehaviour {
	public GameObject CameraTarget;
	public Transform DiveCamTarget;
	public float Weight = 1.0f;
	private float HeadTarget_X;
	private float HeadTarget_Y;
	private float HeadTarget_Z;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		HeadTarget_X = CameraTarget.transform.position.x;
		HeadTarget_Y = CameraTarget.transform.position.y;
		HeadTarget_Z = CameraTarget.transform.position.z;
		
		// Mathf.Lerp clamps Weight to 0..1; for example, dive x 0, head x 10 and Weight 0.25 give
		// x 2.5.
		transform.position = new Vector3(
			Mathf.Lerp(DiveCamTarget.position.x,HeadTarget_X, Weight),
			Mathf.Lerp(DiveCamTarget.position.y,HeadTarget_Y, Weight),
			Mathf.Lerp(DiveCamTarget.position.z,HeadTarget_Z, Weight)
			) ;
		
	}
}
