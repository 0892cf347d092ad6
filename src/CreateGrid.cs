/*
 * Paints a blue pixel on a screen-sized texture at each left click; the marks only show on
 * release, when Apply uploads them.
 */
using UnityEngine;

public class CreateGrid : MonoBehaviour
{
    private Texture2D _texture;
	public Vector2 mousePos;

    void Start()
    {
        _texture = new Texture2D(Screen.width, Screen.height);
        GetComponent<Renderer>().material.mainTexture = _texture;
    }

	void Update(){
		// Flips y so that the top of the screen maps to row 0.
		mousePos =  new Vector2(Input.mousePosition.x,Screen.height - Input.mousePosition.y);
        if (Input.GetMouseButtonDown(0))
        {
            _texture.SetPixel((int)mousePos.x, (int)mousePos.y, Color.blue);
        }

        if (Input.GetMouseButtonUp(0))
        {
            _texture.Apply();
        }
	}
}
