/*
 * A menu entry for one level. On click it records its index in Board.currentLevelPositionInArray
 * and fades straight to its scene when dialogueToLoad is 0. When dialogueToLoad is positive, it
 * fades to IntroGeneral instead, with the dialogue index and target scene kept in statics. A
 * negative value selects it: every button in MenuManager.LevelButtons is cleared, then its sprite
 * fades out. At Start it hides its sprite and starts an endless random shake unless its saved
 * Level_N_wasBeated value is 2 or more. unSelected shows the sprite white only for a beaten level
 * whose levelRequirement is met.
 */
using UnityEngine;
using System.Collections;

public class LevelButton : MonoBehaviour {



	MenuManager MM;
	TextMesh[] Text;
	Transform[]myChildrenTransform;
	Transform myTransform;

	public int positionInArray;
	public string levelToLoad;
	public int EmilyLevelrequirement;
	public int levelRequirement;
	public bool notPuzzle;

	public bool selected;
	public int dialogueToLoad;
	
	/// <summary>
	/// These statics outlive the button that set them across the scene change; PlayOnDialogue reads
	/// levelToLoadAfterDialogue.
	/// </summary>
	public static int dialogueToLoadStatic;
	public static string levelToLoadAfterDialogue;


	void Awake () {
		getChildrenComponents();
		MM=GameObject.Find("Main Camera").GetComponent<MenuManager>();
		myTransform=gameObject.GetComponent<Transform>();
	}
	
	void Start () {
		checkLevelRequirement();

		// The sprite starts behind other sprites and fully transparent, and stays hidden until
		// unSelected shows it.
		gameObject.GetComponent<SpriteRenderer>().sortingOrder=-1;
		gameObject.GetComponent<SpriteRenderer>().color=Color.clear;
	}


	/// <summary>
	/// Menu swiping is switched off while the click is handled and switched back on 0.5 s later,
	/// whichever branch ran.
	/// </summary>
	IEnumerator OnMouseDown(){
		swipeMenu.menuSwipeResponsive=false;

		if(dialogueToLoad==0){
			Board.currentLevelPositionInArray=positionInArray;
			StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing(levelToLoad));
		}
		else if(dialogueToLoad>0){
			Board.currentLevelPositionInArray=positionInArray;
			// Stored one lower, so dialogueToLoad 3 becomes index 2, since 0 already means no
			// dialogue.
			dialogueToLoadStatic=dialogueToLoad-1;
			levelToLoadAfterDialogue=levelToLoad;
			StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing("IntroGeneral"));
		}
		else{
			Selected();
		}

		yield return new WaitForSeconds (.5f);
		swipeMenu.menuSwipeResponsive=true;
	}




	public void checkLevelRequirement(){
		EmilyLevelrequirement=positionInArray;
		// Stopped by name before restarting, so repeated calls never stack two shakes. A missing
		// key reads as 0, so unplayed levels shake; only a value of 2 or more keeps the button
		// still.
		StopCoroutine("_shake");
		if (PlayerPrefs.GetInt("Level_" + positionInArray.ToString() + "_wasBeated") < 2 ){
			StartCoroutine("_shake");
		}
	}


	void _showFirstTime(){
		PlayerPrefs.DeleteKey("Level_" + positionInArray + "_wasBeated");
		PlayerPrefs.SetInt("Level_" + positionInArray + "_wasBeated", 1);
		PlayerPrefs.Save();
	}






	/// <summary>
	/// Every button, this one included, is reset through unSelected before this one is marked, so
	/// the fade below starts from the colour unSelected just set.
	/// </summary>
	void Selected(){
//		unselect all levels first
		for(int i=0;i < MM.LevelButtons.Length;i++){
			MM.LevelButtons[i].unSelected ();
		}


		selected=true;
		StartCoroutine ("fadeOutSpriteRenderer");

	}



	public void unSelected(){
		selected=false;
		

		if (levelRequirement<=MenuManager.allLevelsBeaten){
			// Saved values 0 and 1 hide the sprite and 2 shows it white; any other value leaves
			// the colour as it was.
			if (PlayerPrefs.GetInt("Level_" + positionInArray.ToString() + "_wasBeated")==0){
				gameObject.GetComponent<SpriteRenderer>().color=Color.clear;
			}
			if (PlayerPrefs.GetInt("Level_" + positionInArray.ToString() + "_wasBeated")==1){
				gameObject.GetComponent<SpriteRenderer>().color=Color.clear;
			}
			if (PlayerPrefs.GetInt("Level_" + positionInArray.ToString() + "_wasBeated")==2){
				gameObject.GetComponent<SpriteRenderer>().color=Color.white;
			}
			
		}else{
			gameObject.GetComponent<SpriteRenderer>().color=Color.clear;		
		}

	}

	void getChildrenComponents(){
		// One slot per child; a child without a TextMesh leaves a null entry in Text.
		Text= new TextMesh[gameObject.transform.childCount];
		myChildrenTransform= new Transform[gameObject.transform.childCount];
		for(int i=0;i<gameObject.transform.childCount;i++){
			Text[i]=transform.GetChild(i).GetComponent<TextMesh>();
			myChildrenTransform[i]=transform.GetChild(i).GetComponent<Transform>();
		}
	}


	IEnumerator _shake(){
		// The random start delay keeps buttons from shaking in step. Random.Range with ints
		// excludes the upper bound, so optionsToShake is 0 to 3, one per pattern below.
		float randomWait=Random.Range(0,1f);
		int optionsToShake=Random.Range(0,4);

		
		yield return new WaitForSeconds(randomWait);
		
		while(true){

			optionsToShake=Random.Range(0,4);


			float shakeVariation=Random.Range(0.01f,.04f);
			float shakeRhytm=Random.Range(.03f,.1f);
			
			if(optionsToShake==0){
				// Each pattern moves by shakeVariation along each axis and back, so a full pass
				// ends where it began; z is forced to 0.
				myTransform.localPosition=new Vector3(myTransform.localPosition.x,myTransform.localPosition.y + shakeVariation,0);
				yield return new WaitForSeconds (shakeRhytm);
				myTransform.localPosition=new Vector3(myTransform.localPosition.x,myTransform.localPosition.y - shakeVariation,0);
				yield return new WaitForSeconds (shakeRhytm);
				myTransform.localPosition=new Vector3(myTransform.localPosition.x - shakeVariation,myTransform.localPosition.y,0);
				yield return new WaitForSeconds (shakeRhytm);
				myTransform.localPosition=new Vector3(myTransform.localPosition.x + shakeVariation,myTransform.localPosition.y ,0);
				yield return new WaitForSeconds (shakeRhytm);


			}
			
			if(optionsToShake==1){
				myTransform.localPosition=new Vector3(myTransform.localPosition.x + shakeVariation,myTransform.localPosition.y,0);
				yield return new WaitForSeconds (shakeRhytm);
				myTransform.localPosition=new Vector3(myTransform.localPosition.x,myTransform.localPosition.y + shakeVariation,0);
				yield return new WaitForSeconds (shakeRhytm);
				myTransform.localPosition=new Vector3(myTransform.localPosition.x - shakeVariation,myTransform.localPosition.y,0);
				yield return new WaitForSeconds (shakeRhytm);
				myTransform.localPosition=new Vector3(myTransform.localPosition.x,myTransform.localPosition.y - shakeVariation,0);
				yield return new WaitForSeconds (shakeRhytm);
			}



		
			if(optionsToShake==2){
				myTransform.localPosition=new Vector3(myTransform.localPosition.x,myTransform.localPosition.y - shakeVariation,0);
				yield return new WaitForSeconds (shakeRhytm);
				myTransform.localPosition=new Vector3(myTransform.localPosition.x - shakeVariation,myTransform.localPosition.y,0);
				yield return new WaitForSeconds (shakeRhytm);
				myTransform.localPosition=new Vector3(myTransform.localPosition.x + shakeVariation,myTransform.localPosition.y,0);
				yield return new WaitForSeconds (shakeRhytm);
				myTransform.localPosition=new Vector3(myTransform.localPosition.x,myTransform.localPosition.y + shakeVariation,0);
				yield return new WaitForSeconds (shakeRhytm);
			}
			
			if(optionsToShake==3){
				myTransform.localPosition=new Vector3(myTransform.localPosition.x - shakeVariation,myTransform.localPosition.y,0);
				yield return new WaitForSeconds (shakeRhytm);
				myTransform.localPosition=new Vector3(myTransform.localPosition.x + shakeVariation,myTransform.localPosition.y,0);
				yield return new WaitForSeconds (shakeRhytm);
				myTransform.localPosition=new Vector3(myTransform.localPosition.x,myTransform.localPosition.y + shakeVariation,0);
				yield return new WaitForSeconds (shakeRhytm);
				myTransform.localPosition=new Vector3(myTransform.localPosition.x,myTransform.localPosition.y - shakeVariation,0);
				yield return new WaitForSeconds (shakeRhytm);
			}
		}
		
	
	}


	IEnumerator fadeOutSpriteRenderer(){

		Color thisColor=gameObject.GetComponent<SpriteRenderer>().color;
		float t=0;
		
		while(t<1){
			// t grows by 0.05 per frame, so the fade from the starting colour to clear takes about
			// 20 frames.
			gameObject.GetComponent<SpriteRenderer>().color=Color.Lerp(thisColor,Color.clear,t);
			yield return null;
			t+=.05f;
		}

		
	}

}
