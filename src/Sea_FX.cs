/*
 * Scrolls eight texture layers of the object's material, offsetting each by its speed vector times
 * elapsed time so the layers drift independently.
 */
using UnityEngine;

public class Sea_FX : MonoBehaviour {
    public Vector2 waveDisp_Speed;
    public Vector2 waveDisp_Olay_Speed;
    public Vector2 waveBase_N_Speed;
    public Vector2 water_Ref_Speed;
    public Vector2 foam1_Speed;
    public Vector2 foam2_Speed;
    public Vector2 shore1_Speed;
    public Vector2 shore2_Speed;


    // Use this for initialization
    void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        Material m = GetComponent<Renderer>().material;
        // The offset is speed times Time.time rather than an accumulated sum, so a speed of (0.1,
        // 0) gives an offset of (1, 0) after 10 seconds.
        m.SetTextureOffset("_Waves_Disp", waveDisp_Speed * Time.time);
        m.SetTextureOffset("_Waves_Disp_Oly", waveDisp_Olay_Speed * Time.time);
        m.SetTextureOffset("_Water_Normal", waveBase_N_Speed * Time.time);
        m.SetTextureOffset("_Water_Refraction", water_Ref_Speed * Time.time);
        m.SetTextureOffset("_Foam1", foam1_Speed * Time.time);
        m.SetTextureOffset("_Foam2", foam2_Speed * Time.time);
        m.SetTextureOffset("_Shore1", shore1_Speed * Time.time);
        m.SetTextureOffset("_Shore2", shore2_Speed * Time.time);
    }
}
