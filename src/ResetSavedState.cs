/*
 * Erases all PlayerPrefs on click, then reloads the current scene through the Fading transition.
 */
using UnityEngine;

public class ResetSavedState : MonoBehaviour {

	void OnMouseDown(){
		PlayerPrefs.DeleteAll();
		StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing(Application.loadedLevelName));
	}

}
