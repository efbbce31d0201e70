/*
 * Scrolls a vertical list of dialogue pages. The shared static index picks the page, and Start
 * takes its first value from LevelButton.dialogueToLoadStatic and snaps there. The unlocked count
 * comes from MenuManager.allLevelsBeaten, and each frame input may change the index while iTween
 * eases toward that page's local y at z -10.
 */
using UnityEngine;

public class swipeDialogues: MonoBehaviour {
	Vector2 firstPressPos;
	Vector2 secondPressPos;
	Vector2 currentSwipe;
	public GameObject[] positionsArrayY;
	public static int positionYWhereToHeadTo=0;
	public static int maxDialogueToShow=0;
	public static string leveltoload;

	void Start(){
		_checkUnlockedDialogues();

		positionYWhereToHeadTo=LevelButton.dialogueToLoadStatic;


		this.gameObject.transform.position=new Vector3(0,positionsArrayY[positionYWhereToHeadTo].transform.localPosition.y,-10);
	}

	void Update(){
		
		Swipe();
		iTween.MoveUpdate(this.gameObject, new Vector3(0,positionsArrayY[positionYWhereToHeadTo].transform.localPosition.y,-10),1f);
	}



	

	public void Swipe(){

		if( Input.GetKeyDown(KeyCode.UpArrow)){
			// Moving up is bounded by both the number of pages and the unlocked count, so with
			// maxDialogueToShow 1 the index stays 0.
			if(positionYWhereToHeadTo<positionsArrayY.Length-1 && positionYWhereToHeadTo<maxDialogueToShow-1)
				positionYWhereToHeadTo+=1;

			
		}

		if( Input.GetKeyDown(KeyCode.DownArrow)){
			if(positionYWhereToHeadTo>0)
				positionYWhereToHeadTo-=1;
			
		}


		if(Input.touches.Length>0){
			Touch t=Input.GetTouch(0);




			if(t.phase==TouchPhase.Began){
				firstPressPos=new Vector2(t.position.x,t.position.y);
			}
			
			if(t.phase==TouchPhase.Ended){
				secondPressPos=new Vector2(t.position.x,t.position.y);
				currentSwipe=new Vector2(secondPressPos.x-firstPressPos.x,secondPressPos.y-firstPressPos.y);
				// Example: a touch from (100,400) to (120,900) gives (20,500), about (0.04,1.0)
				// when normalized, so x lies within ±0.5 and y>0, which counts as an upward swipe.
				// A tap with no movement normalizes to zero and matches neither direction.
				currentSwipe.Normalize();
				//swipe upwards
				if(positionYWhereToHeadTo<positionsArrayY.Length-1 &&positionYWhereToHeadTo <maxDialogueToShow-1 && firstPressPos.y>300 && currentSwipe.y>0 && currentSwipe.x>-0.5f &&currentSwipe.x<0.5f ){
					positionYWhereToHeadTo++;
				
				}
				//swipe down
				if(maxDialogueToShow>0&& positionYWhereToHeadTo>0 && firstPressPos.y<2200 && currentSwipe.y<0 && currentSwipe.x>-0.5f &&currentSwipe.x<0.5f ){
					
					positionYWhereToHeadTo--;
					
				}


			}
			
		}
	}

	void _checkUnlockedDialogues(){
		// Counts of beaten levels outside 0 to 31 match no case, so the static value keeps
		// whatever it held before, starting at 0.
		switch(MenuManager.allLevelsBeaten){
		//level 1 2 3 4 buttons unlocked
		case 0:case 1:case 2:case 3:
			maxDialogueToShow=1;
			break;
		//level 5 6 7 8 9 buttons unlocked
		case 4:case 5:case 6:case 7:case 8:case 9:
			maxDialogueToShow=2;
			break;
		//level 10 11 12 13 buttons unlocked
		case 10:case 11:case 12:case 13:
			maxDialogueToShow=3;
			break;
		//level 14 15 16 17 18 19 20 21 22 23 buttons unlocked
		case 14:case 15:case 16:case 17:case 18:case 19:case 20:case 21:case 22:case 23:
			maxDialogueToShow=4;
			break;
		//level 24 25 26 27 28 29 buttons unlocked
		case 24:case 25:case 26:case 27:case 28:case 29:
			maxDialogueToShow=5;
			break;
		//level 30 31 buttons unlocked
		case 30: case 31:
			maxDialogueToShow=6;
			break;
		}

	}


}
