/*
 * A button labelled with its setTo value; a click writes that value to MenuManager.allLevelsBeaten
 * and its saved allLevelsBeaten key, then reloads the current scene.
 */
using UnityEngine;

public class SetTo : MonoBehaviour {

	public int setTo;
	MenuManager MM;

	void Awake(){
		gameObject.GetComponent<TextMesh>().text = setTo.ToString();
	}


	void OnMouseDown(){

		MenuManager.allLevelsBeaten = setTo;
		PlayerPrefs.DeleteKey("allLevelsBeaten");
		PlayerPrefs.SetInt("allLevelsBeaten", MenuManager.allLevelsBeaten );
		PlayerPrefs.Save();
		
		StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing(Application.loadedLevelName));

	}
}
