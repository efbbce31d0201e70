/*
 * Returns to the 1stChapter scene through the main camera's Fading coroutine when Escape is
 * pressed or the object is clicked, unless that scene is already loaded.
 */
using UnityEngine;

public class BackButton : MonoBehaviour {



	void Update(){
		if (Input.GetKeyDown(KeyCode.Escape)){
			if(Application.loadedLevelName != "1stChapter"){
				StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing("1stChapter"));
			}
		}
	}

	void OnMouseDown(){
		if(Application.loadedLevelName != "1stChapter"){
				StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing("1stChapter"));
		}
	}

}
