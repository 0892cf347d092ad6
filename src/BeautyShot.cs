/*
 * Steps through the scenes named in level with a fade. The arrow keys or an intro countdown choose
 * a new index, fadeAlpha then climbs to 1 on fadeMesh, and the chosen scene loads, where the new
 * instance fades back down. levelNum is static, so it keeps its value across scene loads.
 */
using UnityEngine;

public class BeautyShot : MonoBehaviour {
	public string[] level;
	public bool levelLoad;
	public Transform fadeMesh;
	public bool fadeUp;
	public bool fadeDown = true;
	
	public float fadeAlpha = 1.0f;
	public int moveOnTimer = 10;
	private static int levelNum = 0;
	
	// Use this for initialization
	void Start () {
		levelLoad = false;
		fadeDown = true;
	}
	
	// Update is called once per frame
	void Update () {
		print(levelNum);
		
		// This counts frames, not seconds: with 10, the countdown fires on the tenth intro frame.
		if (Application.loadedLevelName == "IntroScene") moveOnTimer -=1;
		if (moveOnTimer == 0)
		{
			levelNum +=1;
			fadeUp = true;
		}
		
		// With four entries in level, the right arrow only works while levelNum is below 3.
		if (Input.GetKeyDown(KeyCode.RightArrow) && !fadeUp && !fadeDown && Application.loadedLevelName != "IntroScene" && levelNum < level.Length - 1)
		{
			levelNum +=1;
			fadeUp = true;
		}
		
		if (Input.GetKeyDown(KeyCode.LeftArrow) && !fadeUp && !fadeDown && Application.loadedLevelName != "IntroScene" && levelNum >= 1)
		{
			levelNum -=1;
			fadeUp = true; 
		}
		
		if (levelLoad)
		{
			Application.LoadLevel(level[levelNum]);
			levelLoad = false;
		}
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		
		if (Application.loadedLevelName == "EndScene")
		{
			levelNum = 1;
			levelLoad = true;
		}
		
		
		// Each step is 0.01 per frame, so a full fade takes about 100 frames.
		if (fadeUp && fadeAlpha < 1.0f) fadeAlpha += 0.01f;
		if (fadeAlpha >= 1.0f && fadeUp) 
		{
			levelLoad = true;
			
		}
		if (fadeDown && fadeAlpha > 0) fadeAlpha -=0.01f;
		if (fadeAlpha <= 0) fadeDown = false;
		
		Color col = fadeMesh.GetComponent<Renderer>().material.color;
		col.a = fadeAlpha;
		fadeMesh.GetComponent<Renderer>().material.color = col; 
	}
}
