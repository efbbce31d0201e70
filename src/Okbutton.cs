/*
 * An OK button that Awake parks at y=30, keeping its x. A click hides its text and starts _fadeIn,
 * which after 0.5 s moves it to y=-2 with a 10x10 collider. It also closes the level according to
 * Board.gameState when a messageBox exists: 0 advances the message box, 7 reloads the current
 * scene and 8 returns to MenuManager.LevelWhereToReturn. Without a messageBox it goes to
 * levelToload.
 */
using UnityEngine;
using System.Collections;

public class Okbutton : MonoBehaviour {

	const float waitingTime=.5f;
	MessagesBox messagesBox;
	public string levelToload;
	public float positionX;

	Board B;
	
	void Awake () {	
		B= GameObject.Find ("Board").GetComponent<Board>();
		if (GameObject.Find ("messageBox")!=null){
			messagesBox=GameObject.Find("messageBox").GetComponent<MessagesBox>();
		}
		positionX=transform.position.x;
		
		transform.position=new Vector3(positionX,30,0);
	}

	void OnMouseDown(){
		gameObject.GetComponent<TextMesh>().color = Color.clear;
		_fadeOutAndGoToLevel();
	}



	public IEnumerator _fadeIn(){
		yield return new WaitForSeconds(waitingTime);
		transform.position=new Vector3(positionX,-2,0);
		gameObject.GetComponent<BoxCollider>().size=new Vector3(10,10,0);
		gameObject.GetComponent<BoxCollider>().center=new Vector3(0,0,0);
		gameObject.GetComponent<TextMesh>().color=Color.clear;
	}





	
	 void _fadeOutAndGoToLevel(){
		StartCoroutine(_fadeIn());

		// messagesBox is set only when a messageBox exists, so this check guards its use below;
		// gameState values other than 0, 7 and 8 only move the button.
		if (GameObject.Find ("messageBox")!=null){
			if (Board.gameState==0){
				messagesBox.StartCoroutine("_loadingToNextState");
			}
			if (Board.gameState==7){
				StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing(Application.loadedLevel));
			}
			if (Board.gameState==8){
				StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing(MenuManager.LevelWhereToReturn));
			}
		}
		else {
			StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing(levelToload));
		}
	}
}
