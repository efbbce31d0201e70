using UnityEngine;
using System.Collections;

/// <summary>
/// Background tile kept in PoolManagerBackground. currentColour is the background colour of the
/// group chosen in the menu, set by ColoursThisGroup.
/// </summary>
public class BGTile : MonoBehaviour {

	public static Color currentColour;
	[HideInInspector]
	public bool inUse=false;

	public IEnumerator _fadeInTile(){
		for(float t=0;t<=1f;t+=.05f){
			GetComponent<SpriteRenderer>().color=Color.Lerp(Color.clear,currentColour,t);
			yield return null;
		}
		GetComponent<SpriteRenderer>().color=currentColour;
	}
}
