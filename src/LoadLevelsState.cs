/*
 * Reads the saved beaten count into MenuManager, then tints each level button's sprite white when
 * that index's saved flag is 2, or otherwise the to-be-beaten colour.
 */
using UnityEngine;

public class LoadLevelsState : MonoBehaviour {
	MenuManager MM;
void Awake(){
MenuManager.allLevelsBeaten = PlayerPrefs.GetInt("allLevelsBeaten");
MM = GameObject.Find("Main Camera").GetComponent<MenuManager>();
	for (int a = 0; a < MM.LevelButtons.Length; a ++){
		// Buttons without a child sprite are skipped.
		if(MM.LevelButtons[a].GetComponentInChildren<SpriteRenderer>() != null){
		SpriteRenderer SpriteGround = MM.LevelButtons[a].GetComponentInChildren<SpriteRenderer>();
			if(PlayerPrefs.GetInt("Level_"+a.ToString()+"_wasBeated")== 2){SpriteGround.color = Color.white;}
			else { SpriteGround.color = MM.toBeBeatenColour;}	
		}
	}
}	
}
