/*
 * Overlay tile that shows a per-cell environment state as a colour and can fade its sprite in.
 * Setting EnvironmentState stores the value and recolours the material at once: 0 clears it, 1
 * uses jelly, 2 uses chain, and other values keep the current colour.
 */
using UnityEngine;
using System.Collections;

public class EnvironmentTile : MonoBehaviour {
	//other script running on tiles environment is Board and BuildLevels
	public Color jelly;
	public Color chain;
	private Color currentColour;
	public bool destroyMe;
	private int environmentState; // 0 - no enviro, 1 - jelly, 2 - chains, ect
	
	public int EnvironmentState{
		get{return environmentState;}
		set{
			environmentState = value; 
			_changeTo();
		}
	}
	private Board B;
	
	// Use this for initialization
	void Awake () {
		
		B = GameObject.Find("Board").GetComponent<Board>();
		// The starting sprite colour is cached here because _fadeInTile fades up to it.
		currentColour = gameObject.GetComponent<SpriteRenderer>().color;
		destroyMe = false; //not needed		
	}
	
	public void _changeTo(){
		switch(environmentState){
		case 0: gameObject.GetComponent<Renderer>().material.color = Color.clear; break;
		case 1: gameObject.GetComponent<Renderer>().material.color = jelly; break;
		case 2: gameObject.GetComponent<Renderer>().material.color = chain; break;		
		}
	}
	
	public void _destroyMe(int x, int y){
		destroyMe = true;
	}
	
	public IEnumerator _fadeInTile(){
	float t = 0;	
	while (t <= 1){
		gameObject.GetComponent<SpriteRenderer>().color = Color.Lerp(Color.clear, currentColour, t);
		yield return null;
		// At 0.02 per frame, about fifty frames pass before t exceeds 1, after which the colour is
		// set exactly.
		t += .02f;
		}
	gameObject.GetComponent<SpriteRenderer>().color = currentColour;
	}			
}
