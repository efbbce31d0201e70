/*
 * Holds one group's inspector-set palette and copies it into shared statics that other scenes
 * read: eight colours go to MenuManager's named slots in field order, along with the background
 * sprite, score and out-of-moves colours and the tile background colour.
 */
using UnityEngine;
//in order to give a local colour scheme if need to the group.
public class ColoursThisGroup : MonoBehaviour {
	
	public Color one;
	public Color two;
	public Color three;
	public Color four;
	public Color five;
	public Color six;
	public Color seven;
	public Color eight;
	public Sprite background;
	public Color outOfMovesColour;
	public Color scoreColor;
	public Color backgroundColor;
	
	public void _setColoursToMM(){
	MenuManager.red    	= one;
	MenuManager.green		= two;
	MenuManager.yellow    = three;
	MenuManager.violet    = four;	
	MenuManager.orange		= five;
	MenuManager.blue  		= six;
	MenuManager.white  		= seven;
	MenuManager.black  		= eight;
	MenuManager.backgroundMM = background;
	MenuManager.scoreColor = scoreColor;
	MenuManager.outOfMovesColour = outOfMovesColour;
	BGTile.currentColour = backgroundColor;
	}
}
