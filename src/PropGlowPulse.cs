using UnityEngine;

public class PropGlowPulse : MonoBehaviour {
    public Material setMaterial;
    public float max = 1; // Sets the max brightness
    private float speedTrack = 1;
    public float min; // Sets the minimum brightness
    private float current; // tracks the current emission
    private bool reduce;
    public float speed = 1; //Sets how quickly the emission changes
    [SerializeField]
    public bool useTintCol;
    Color tintCol;

    // Use this for initialization
    void Start () {
        setMaterial = transform.GetComponent<Renderer>().material;
        if (useTintCol == true)
        {
            tintCol = setMaterial.color;
        }
    }
	
	// Update is called once per frame
	void Update () {
        // Reaching either bound flips direction, so the emission ping-pongs between min and max.
        if(current <= min) // if the emission is at its minimum
        {
            reduce = false;
        }
        if (current >= max) // if the emission is at its maximum
        {
            reduce = true;
        }

        if(reduce == true)
        {
            // speedTrack is the Lerp fraction; at speed 1 it moves by one full min-to-max span per
            // second.
            speedTrack = speedTrack - (speed * Time.deltaTime);
        }
        else
        {
            speedTrack = speedTrack + (speed * Time.deltaTime);
        }

        // Lerp clamps speedTrack to 0..1, so current stays between min and max even when
        // speedTrack overshoots.
        current = Mathf.Lerp(min, max, speedTrack);

        if(useTintCol == false)
        {
            setMaterial.SetFloat("_RimPower", current);
        }
        if(useTintCol == true)
        {
            // The tint becomes a grey of brightness current, replacing the colour read in Start.
            tintCol = new Color(current, current, current, 1);
            setMaterial.SetColor("_TintColor", tintCol);
        }
	}
}
