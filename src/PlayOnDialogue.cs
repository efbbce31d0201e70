/*
 * A dialogue-screen button that fades its text in from clear to readable over about 100 frames,
 * starting after 0.5 s. On click it closes the scene toward LevelButton.levelToLoadAfterDialogue.
 * A levelToLoad of "EXIT" is replaced with the current scene name.
 */
using UnityEngine;
using System.Collections;

public class PlayOnDialogue : MonoBehaviour {

	public string levelToLoad;
	public Color readable;

	void Start () {
		if (gameObject.GetComponent<TextMesh>() != null){
			StartCoroutine("_fadeIn");
		}

		if (levelToLoad=="EXIT"){
			levelToLoad = Application.loadedLevelName;
		}

		
	}

	
	void OnMouseDown(){
		StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing(LevelButton.levelToLoadAfterDialogue));
	}


	IEnumerator _fadeIn(){

		gameObject.GetComponent<BoxCollider>().enabled=true;


		yield return new WaitForSeconds(.5f);
		float t=0;


		while(t<1){
			gameObject.GetComponent<TextMesh>().color=Color.Lerp(Color.clear,readable,t);
			yield return null;
			t+=.01f;
		}
	}

}
