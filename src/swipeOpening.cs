/*
 * Pans across opening screens. The index starts at 1 and stays within the array's bounds. Arrow
 * keys or mostly-horizontal swipes change it, and each frame iTween eases toward the chosen entry
 * over 2 seconds.
 */
using UnityEngine;

public class swipeOpening: MonoBehaviour {
	Vector2 firstPressPos;
	Vector2 secondPressPos;
	Vector2 currentSwipe;
	public GameObject[] positionsArray;
	int positionTo=1;
	Transform myTransform;
	MenuManager MM;
	Transform ButtonsManagerTransform;
	bool swipeOnOff=true;

	void Awake(){
		myTransform=this.gameObject.GetComponent<Transform>();
	}

	void Update(){

		Swipe();
		// The target uses the entry's x but its negated y, with z fixed at -10.
		iTween.MoveUpdate(this.gameObject, new Vector3(positionsArray[positionTo].transform.localPosition.x,-positionsArray[positionTo].transform.localPosition.y,-10),2);
	}
	

	
	public void Swipe(){
	if(Input.GetKeyDown(KeyCode.LeftArrow) && positionTo>0)
	{
			positionTo--;
	}
		if(Input.GetKeyDown(KeyCode.RightArrow)&& positionTo <positionsArray.Length -1)  
	{
			positionTo++;
	}
		
		if(Input.touches.Length>0){
			Touch t=Input.GetTouch(0);

			if(t.phase==TouchPhase.Began){
				firstPressPos=new Vector2(t.position.x,t.position.y);
			}
			
			if(t.phase==TouchPhase.Ended){
				secondPressPos=new Vector2(t.position.x,t.position.y);
				currentSwipe=new Vector2(secondPressPos.x-firstPressPos.x,secondPressPos.y-firstPressPos.y);
				currentSwipe.Normalize();
			
				// As in the menu, a leftward swipe advances the index and a rightward one steps
				// back; a tap normalizes to zero and matches neither.
				if(currentSwipe.x <0&& currentSwipe.y>-.5f && currentSwipe.y<.5f && positionTo<positionsArray.Length-1)
					positionTo++;
				
				if(currentSwipe.x>0&& currentSwipe.y>-.5f && currentSwipe.y<.5f &&positionTo>0) 
					positionTo--;


			}
			
		}
	}
}
