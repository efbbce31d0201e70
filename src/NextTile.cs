/*
 * Paints this object's material by colour index: 0 to 7 map to red, green, blue, orange, violet,
 * yellow, black and white from the inspector. Index 8 makes it transparent, and any other value
 * leaves the current colour.
 */
using UnityEngine;

public class NextTile : MonoBehaviour {

	/// <summary>
	/// Set in the inspector; displayColour's index order differs from this declaration order.
	/// </summary>
	public Color red,green,yellow,violet,orange,blue,white,black;

	Board B;

	void Awake () {
		B= GameObject.Find ("Board").GetComponent<Board>();
	}


	public void displayColour(int colour){
		switch (colour)
		{
		case 0:
			this.gameObject.GetComponent<Renderer>().material.color = red;
			break;
		case 1:
			this.gameObject.GetComponent<Renderer>().material.color = green;
			break;
		case 2: 
			this.gameObject.GetComponent<Renderer>().material.color = blue;
			break;
		case 3:
			this.gameObject.GetComponent<Renderer>().material.color = orange;
			break;
		case 4: 
			this.gameObject.GetComponent<Renderer>().material.color = violet;
			break;
		case 5:
			this.gameObject.GetComponent<Renderer>().material.color = yellow;
			break;
		case 6: 
			this.gameObject.GetComponent<Renderer>().material.color = black;
			break;
		case 7:
			this.gameObject.GetComponent<Renderer>().material.color = white;
			break;
		case 8:
			this.gameObject.GetComponent<Renderer>().material.color = Color.clear;
			break;
		}
	}
}
