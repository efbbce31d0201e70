/*
 * Slides a horizontal menu of level pages. The shared static index starts at 3 and runs from 3 to
 * a maximum set by how many levels are beaten. Start places the ButtonsManager directly, and
 * afterwards every frame eases this object toward the negated local x of the chosen page over 1.3
 * seconds. After every left or right input, including one that hits a bound,
 * MenuManager._passinsStaticDatasToLevels is called.
 */
using UnityEngine;

public class swipeMenu: MonoBehaviour {
	Vector2 firstPressPos;
	Vector2 secondPressPos;
	Vector2 currentSwipe;
	public GameObject[] positionsArrayX;
	public static int positionXWhereToHeadTo=3;
	int maxPositionWhereToHeadTo=3;
	Transform myTransform;
	MenuManager MM;
	Transform ButtonsManagerTransform;
	bool swipeOnOff=true;

	/// <summary>
	/// Static so other scripts can switch off input; easing in Update continues either way.
	/// </summary>
	public static bool menuSwipeResponsive=true;

	void Awake(){
		MM=GameObject.Find ("Main Camera").GetComponent<MenuManager>();
		myTransform=this.gameObject.GetComponent<Transform>();
		ButtonsManagerTransform=GameObject.Find ("ButtonsManager").GetComponent<Transform>();
	}

	void Start(){
		menuSwipeResponsive=true;
		_initialPosition();
	}

	void _initialPosition(){
		// When the game has ended, nothing here runs and the static index keeps its earlier value.
		// On the first count of each new tier (4, 10, 14, 20, 24, 30), the ButtonsManager is
		// placed at the previous page while the target is already the new page. For example, 10
		// sets the index to 5 and places it at entry 4.
		if(!FinalQuote.gameEnded) //if i&m not in the stage end scene i put the ring x transform to here
		switch(MenuManager.allLevelsBeaten){
		case 0:case 1:case 2:case 3:
			positionXWhereToHeadTo=3;
			maxPositionWhereToHeadTo=3;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo].transform.localPosition.x,0,0);
		
			break;
		case 4:
			positionXWhereToHeadTo=4;
			maxPositionWhereToHeadTo=4;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo-1].transform.localPosition.x,0,0);
			break;
		case 5:case 6:case 7:case 8:case 9:
			positionXWhereToHeadTo=4;
			maxPositionWhereToHeadTo=4;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo].transform.localPosition.x,0,0);
		
			break;
		case 10:
			positionXWhereToHeadTo=5;
			maxPositionWhereToHeadTo=5;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo-1].transform.localPosition.x,0,0);
			break;
		case 11:case 12:case 13:
			positionXWhereToHeadTo=5;
			maxPositionWhereToHeadTo=5;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo].transform.localPosition.x,0,0);
		
			break;
		case 14:
			positionXWhereToHeadTo=6;
			maxPositionWhereToHeadTo=6;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo-1].transform.localPosition.x,0,0);
			break;
		case 15:case 16:case 17:case 18:case 19:
			positionXWhereToHeadTo=6;
			maxPositionWhereToHeadTo=6;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo].transform.localPosition.x,0,0);
		
			break;
		case 20:
			positionXWhereToHeadTo=7;
			maxPositionWhereToHeadTo=7;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo-1].transform.localPosition.x,0,0);
			break;
		case 21:case 22:case 23:
			positionXWhereToHeadTo=7;
			maxPositionWhereToHeadTo=7;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo].transform.localPosition.x,0,0);
		
			break;
		case 24:
			positionXWhereToHeadTo=8;
			maxPositionWhereToHeadTo=8;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo-1].transform.localPosition.x,0,0);
			break;
		case 25:case 26:case 27:case 28:case 29:
			positionXWhereToHeadTo=8;
			maxPositionWhereToHeadTo=8;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo].transform.localPosition.x,0,0);
		
			break;
		case 30:
			positionXWhereToHeadTo=9;
			maxPositionWhereToHeadTo=9;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo-1].transform.localPosition.x,0,0);
			break;
		case 31:
			positionXWhereToHeadTo=9;
			maxPositionWhereToHeadTo=9;
			ButtonsManagerTransform.position=new Vector3(-positionsArrayX[positionXWhereToHeadTo].transform.localPosition.x,0,0);
			break;
		}else{}
	}

	void Update(){

		if(menuSwipeResponsive)
		Swipe();
		// The target is the negated local x, so higher indices move the content further left.
		iTween.MoveUpdate(this.gameObject, new Vector3(-positionsArrayX[positionXWhereToHeadTo].transform.localPosition.x,0,0),1.3f);
	}



	

	public void Swipe(){

		if( Input.GetKeyDown(KeyCode.LeftArrow)){
			if(positionXWhereToHeadTo<maxPositionWhereToHeadTo)
				positionXWhereToHeadTo+=1;

			MM._passinsStaticDatasToLevels();
		}

		if( Input.GetKeyDown(KeyCode.RightArrow)){
			if(positionXWhereToHeadTo>3)
				positionXWhereToHeadTo-=1;
			MM._passinsStaticDatasToLevels();
		}


		if(Input.touches.Length>0){
			Touch t=Input.GetTouch(0);

			if(t.phase==TouchPhase.Began){
				firstPressPos=new Vector2(t.position.x,t.position.y);
			}
			
			if(t.phase==TouchPhase.Ended){
				secondPressPos=new Vector2(t.position.x,t.position.y);
				currentSwipe=new Vector2(secondPressPos.x-firstPressPos.x,secondPressPos.y-firstPressPos.y);
				// Example: a drag from (800,500) to (300,520) gives (-500,20), about (-1.0,0.04)
				// when normalized, so it counts as a leftward swipe and raises the index. A tap
				// with no movement normalizes to zero and changes nothing.
				currentSwipe.Normalize();

				if(currentSwipe.x <0&& currentSwipe.y>-.5f && currentSwipe.y<.5f){
					if(positionXWhereToHeadTo<maxPositionWhereToHeadTo)
						positionXWhereToHeadTo+=1;
					MM._passinsStaticDatasToLevels();
				}

				if(currentSwipe.x>0&& currentSwipe.y>-.5f && currentSwipe.y<.5f) {
					if(positionXWhereToHeadTo >3)
						positionXWhereToHeadTo-=1;
					MM._passinsStaticDatasToLevels();

				}

			}
			
		}
	}


	void _resetEveryButton(){
		// Calls unSelected on LevelButtons from index 0 up to Length-2, so the last entry is
		// skipped.
		for(int i=0;i<MM.LevelButtons.Length-1;i++){
			MM.LevelButtons[i].unSelected();
		}
	}
}
