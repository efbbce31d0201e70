using UnityEngine;

public class TileInEditor : MonoBehaviour {

	public Color red;
	public Color green;
	public Color yellow;
	public Color violet;
	public Color orange;
	public Color blue;
	public Color white;
	public Color black;
	/// <summary>
	/// Colour index 0..8 picks a colour in setRandomColor. The order is red, green, blue, orange,
	/// violet, yellow, black, white, clear, which differs from the field order.
	/// </summary>
	[HideInInspector]public int TileInEditorColor; // number given to the tile based on its colour

	void Awake(){
		// The colour is applied only once, in Awake. Changing TileInEditorColor later does not
		// recolour the tile.
		setRandomColor();
	}
	void OnMouseDown(){
	}
	//changing the colour of the tile
	void setRandomColor(){
		switch(TileInEditorColor){
		case 0: gameObject.GetComponent<Renderer>().material.color = red;break;
		case 1: gameObject.GetComponent<Renderer>().material.color = green;break;
		case 2: gameObject.GetComponent<Renderer>().material.color = blue;break;
		case 3: gameObject.GetComponent<Renderer>().material.color = orange;break;
		case 4: gameObject.GetComponent<Renderer>().material.color = violet;break;
		case 5: gameObject.GetComponent<Renderer>().material.color = yellow;break;
		case 6: gameObject.GetComponent<Renderer>().material.color = black;break;
		case 7: gameObject.GetComponent<Renderer>().material.color = white;break;
		// Index 8 makes the tile invisible. 9 to 11 and any other value leave the material colour
		// untouched.
		case 8: gameObject.GetComponent<Renderer>().material.color = Color.clear;break;
		case 9: break;
		case 10: break;
		case 11: break;
		}
	}
}
