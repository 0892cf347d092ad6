/*
 * Moves this object in x and y from the filtered accelerometer, kept inside a fixed box, and runs
 * a welding mode toggled from an on-screen button. While welding, a ray from weldingTip along
 * world forward marks whether it hits a canWeldTo surface. A touch then spawns a weldingMaterial
 * copy every newInstanceEvery seconds, and each batch of 10 copies is static-batched under
 * weldGroup.
 */
using UnityEngine;

public class PhoneMovement : MonoBehaviour {

	public float speed = 6.0f;
	public float filter = 5.0f;

	private Gyroscope gyo1;
	private bool gyoBool;
	private string weldingStatus;
	private bool startedWelding;
	private bool clearToInstantiate;

	private RaycastHit hit;
	private RaycastHit mouseHit;
	private Ray unityRay;

	private float instanceTimer;
	public float newInstanceEvery;


	public GameObject isWeldingNotification, isWeldingCorrectPosition;
	public GameObject weldingMaterial, weldGroup;
	private GameObject newWeld;
	public Transform weldingTip;

	/// <summary>
	/// Only slots 0 to 9 are filled, since weldNumber goes back to 0 at 10.
	/// </summary>
	private GameObject[] weldingPoints = new GameObject[20];
	private Rect weldButtonRect;

	private int weldNumber;

	private int minX = -4, maxX = 10, minY = -4, maxY = 5;

	private Vector3 accel;
	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		weldNumber = 0;
		unityRay = Camera.main.ScreenPointToRay(Input.mousePosition);
	}
	// Update is called once per frame
	void Update () {
		Debug.DrawRay(weldingTip.position,Vector3.forward,Color.red);

		// Welds spawn only while welding, the screen is touched and the ray from the tip hits a
		// surface tagged canWeldTo.
		if (Input.touchCount > 0 && clearToInstantiate){
			instanceTimer += Time.deltaTime;
			if (instanceTimer > newInstanceEvery){
				weldingPoints[weldNumber] = (GameObject) Instantiate(weldingMaterial, weldingTip.position, Quaternion.identity);
				weldNumber ++;
				instanceTimer = 0;
			}

		}

		if (weldNumber == 10){
			// The next welds reuse slots 0 to 9, overwriting these entries.
			StaticBatchingUtility.Combine(weldingPoints, weldGroup);
			weldNumber = 0;
		}

		if (startedWelding){
			weldingStatus = "Stop Welding";
			// When the ray hits nothing, the colour keeps its previous value and no welds spawn.
			if (Physics.Raycast(weldingTip.position, Vector3.forward, out hit)){
				if (hit.collider.tag == "canWeldTo" || hit.collider.gameObject.tag == "canWeldTo")
				{
					isWeldingCorrectPosition.GetComponent<Renderer>().material.color = Color.green;
					clearToInstantiate = true;
				}
				else
				{
					isWeldingCorrectPosition.GetComponent<Renderer>().material.color = Color.red;
					clearToInstantiate = false;
				}
			}
			else clearToInstantiate = false;
			isWeldingNotification.GetComponent<Renderer>().material.color = Color.green;

		} else if (!startedWelding){
			// weldingStatus feeds the button label in OnGUI, so the button shows the action a
			// press will take.
			weldingStatus = "Start Welding";
			clearToInstantiate = false;
			isWeldingNotification.GetComponent<Renderer>().material.color = Color.red;
		}

		//Returns the acceleration measured by the device on the 3 axes.
		accel = Vector3.Lerp(accel, Input.acceleration, filter * Time.deltaTime);
		// The low-pass filter above works like this: with filter 5 and 0.02 s frames, accel moves
		// 10% toward each new reading. Here z is dropped.
		Vector3 newAccel = new Vector3 (accel.x, accel.y, 0);

		// Capping the length at 1 keeps full tilt at speed units per second.
		if (newAccel.sqrMagnitude > 1)
		{
			newAccel.Normalize();
		}
		transform.Translate(newAccel * speed * Time.deltaTime);

		Vector3 pos = transform.position;
		// Keeps x within -4..10 and y within -4..5.
		pos.x = Mathf.Clamp(pos.x, minX, maxX);
		pos.y = Mathf.Clamp(pos.y, minY, maxY);
		transform.position = pos;

		// Uses integer division, so a 1920-wide screen gives 1728; the offset uses the rect's
		// previous size, which is zero on the first frame.
		weldButtonRect = new Rect(Screen.width/10*9 - weldButtonRect.width/2, Screen.height/10*9 - weldButtonRect.height/2, 200,100);
	}
	void OnGUI(){
		if (GUI.Button(weldButtonRect, weldingStatus)){
			// Flips the mode that Update reads on the next frame.
			startedWelding = !startedWelding;
		}

		GUI.Label (new Rect (Screen.width/10*7, Screen.height/10*3, 200, 200), "Touch count " + Input.touchCount.ToString());

		////SHOW THE ACCELEROMETER READINGS
		GUILayout.BeginArea(new Rect(0, 0, 500, 500));
		GUILayout.Label(Input.acceleration.x.ToString());
		GUILayout.Label(Input.acceleration.y.ToString());
		GUILayout.Label(Input.acceleration.z.ToString());
		GUILayout.EndArea();
	}
}
