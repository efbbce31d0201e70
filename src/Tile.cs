/*
 * Controls one board tile: its colour, its rotation for special kinds, its easing toward a stored
 * position, and several appearance animations. Callers set rndBlockNumber and SpecialFeature,
 * whose setters repaint or rotate at once. OnInUseOn finds the Board, applies both values and
 * records the current position as the target. While inUse is true, Update eases the tile toward
 * myPositionX/Y/Z, so moving a tile means changing those three fields.
 */
using UnityEngine;
using System.Collections;

public class Tile : MonoBehaviour{

	Color currentColour;
	[HideInInspector]
	public bool inUse=false;
	[HideInInspector]
	public float myPositionX;
	[HideInInspector]
	public float myPositionY;
	[HideInInspector]
	public float myPositionZ;
	SpriteRenderer myBombSymbol;
	int colorBlock;

	[HideInInspector]
	public Transform myTransform;
	int specialFeature;
	public GameObject explosion;

	public bool flagged=false,comboFlagged=false, flagSpecial=false, destroyMe=false;

	Board b;

	void Awake () {
		myTransform=this.gameObject.transform;
	}


	/// <summary>
	/// Setting this stores the colour index and repaints at once; before a Board is found, only the
	/// sprite colour is reapplied.
	/// </summary>
	public int rndBlockNumber{//makes the tile what color we want
		get{
			return colorBlock;
		}
		set{
			colorBlock=value;
			setRandomColor();
		}
	}

	public int SpecialFeature{
		get{
			return specialFeature;
		}
		set{
			specialFeature=value;
			setSpecialFeature();
		}
	}

	public void OnInUseOn(){//called from eevery script , specifically when a tile is in use from the other scripts
		// When no Board object exists, b stays null and setRandomColor leaves currentColour
		// unchanged.
		if(GameObject.Find("Board")!=null){	//this is to not take it NULL in the map editor
			b=GameObject.Find("Board").GetComponent<Board>();}
		setRandomColor ();
		setSpecialFeature ();
		myBombSymbol=gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>();

		// Taking the current position as the target keeps Update from pulling the tile elsewhere
		// as soon as inUse turns on.
		myPositionX=gameObject.transform.position.x;
		myPositionY=gameObject.transform.position.y;
		myPositionZ=gameObject.transform.position.z;
	}

	void Update(){
		if(inUse){
			_updatePosition();
		}
	}

	/// <summary>
	/// Indices 0 to 7 pick a palette colour: the Board's own when specialColours is set, otherwise
	/// the static MenuManager one, so index 2 with specialColours false gives MenuManager.blue.
	/// Indices 8 to 11 write the material colour and leave currentColour as it was, and other
	/// indices change nothing before the last line copies currentColour to the sprite.
	/// </summary>
	void setRandomColor(){

		if(b!=null){
			switch (colorBlock){
			case 0:
			if(b.specialColours)
				currentColour=b.red;else currentColour=MenuManager.red;
				break;
			case 1:
				if(b.specialColours)
					currentColour=b.green;else currentColour=MenuManager.green;
				break;
			case 2:
				if(b.specialColours)
					currentColour=b.blue;else currentColour=MenuManager.blue;
				break;
			case 3:
				if(b.specialColours)
					currentColour=b.orange;else currentColour=MenuManager.orange;
				break;
			case 4:
				if(b.specialColours)
					currentColour=b.violet;else currentColour=MenuManager.violet;
				break;
			case 5:
				if(b.specialColours)
					currentColour=b.yellow;else currentColour=MenuManager.yellow;
				break;
			case 6:
				if(b.specialColours)
					currentColour=b.black;else currentColour=MenuManager.black;
				break;
			case 7:
				if(b.specialColours)
					currentColour=b.white;else currentColour=MenuManager.white;
				break;
			case 8:
				GetComponent<Renderer>().material.color=Color.clear;
				break;
			case 9:
				GetComponent<Renderer>().material.color=Color.blue;
				break;
			case 10:
				GetComponent<Renderer>().material.color=Color.blue;
				break;
			case 11:
				GetComponent<Renderer>().material.color=Color.blue;
				break;
		}}

		GetComponent<SpriteRenderer>().color=currentColour;
	}

	public void setSpecialFeature(){
		
		// Only features 0, 1 and 2 touch rotation: 0 and 1 reset it, and 2 tilts the tile 45
		// degrees on z. Any other value keeps the rotation the tile already had.
		switch (specialFeature){
		case 0:	//normal block
			myTransform.eulerAngles=new Vector3(0,0,0);
			break;
		case 1: //star block
			myTransform.eulerAngles=new Vector3(0,0,0);
			break;
		case 2:	//arrow bomb
			myTransform.eulerAngles=new Vector3(0,0,45);
			print("HEREIAM");
			break;
		case 3:	//bomb x2
			break;
		case 4:	
			break;
		case 5:
			break;
		case 6:
			break;
		case 7:
			break;
		}
		
	}// sets special feature

	/// <summary>
	/// Spawns the explosion prefab only for feature 2 and raises destroyMe; the GameObject itself
	/// is not destroyed here.
	/// </summary>
	public void _destroyMe(int x,int y){
		instantiateExplosion();
		destroyMe=true;
	}

	void instantiateExplosion(){
		if(specialFeature==2)//if is a bomb i know it's from a timed explosion
			Instantiate(explosion,myTransform.position,Quaternion.identity);
	}

	void _updatePosition(){ // called everyframe like on Update()
		iTween.MoveUpdate(this.gameObject,new Vector3(myPositionX,myPositionY,myPositionZ),.3f);
	}

	void _scale(){//this is used in each frame from the tutorial script to make the tile animate :p look good
		if(myTransform.localScale.x<.6f){
			iTween.ScaleAdd(this.gameObject,new Vector3(.3f,.3f,0),.01f);
		}else{
			myTransform.localScale=new Vector3(1,1,1);
		}
	}
	/// <summary>
	/// Hides the sprite for .3 seconds, then grows it from zero in .2 steps every .01 seconds and
	/// ends at scale 1, with z scale 0 throughout.
	/// </summary>
	public IEnumerator _popInTile(){//when instantiated i fade in the tiles
		GetComponent<SpriteRenderer>().color=Color.clear;
		yield return new WaitForSeconds(.3f);
		myTransform.localScale=new Vector3(0,0,1);
		GetComponent<SpriteRenderer>().color=currentColour;
		for (float i=0;i<1;i+=.2f){
			myTransform.localScale=new Vector3(i,i,0);
		yield return new WaitForSeconds(.01f);}

		myTransform.localScale=new Vector3(1,1,0);
	}

	public IEnumerator _fadeInTile(){
		GetComponent<SpriteRenderer>().color=Color.clear;
		
		
		// t climbs .05 per frame, about 20 frames; float steps may stop short of 1, so the line
		// after the loop sets the exact colour.
		for(float t=0;t<=1f;t+=.05f){
			GetComponent<SpriteRenderer>().color=Color.Lerp(Color.clear,currentColour,t);
			yield return null;
		}
		GetComponent<SpriteRenderer>().color=currentColour;
	}


	public IEnumerator _fadeOutTile(){
		GetComponent<SpriteRenderer>().color=currentColour;
		
		
		for(float t=0;t<=1f;t+=.05f){
			GetComponent<SpriteRenderer>().color=Color.Lerp(currentColour,Color.clear,t);
			yield return null;
		}
		GetComponent<SpriteRenderer>().color=Color.clear;
	}







}
