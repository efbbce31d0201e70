/*
 * Writes each level's saved play count, keyed by button index, into that button's text; an absent
 * key reads as 0.
 */
using UnityEngine;

public class LoadTestValues : MonoBehaviour {
	MenuManager MM;
	
	// Use this for initialization
	void Awake () {
		MM = GameObject.Find("Main Camera").GetComponent<MenuManager>();
	}
	
	void Start () {
		for (int a = 0; a < MM.LevelButtons.Length; a ++){
		TextMesh TextLevels = MM.LevelButtons[a].GetComponentInChildren<TextMesh>();
			TextLevels.text = PlayerPrefs.GetInt("Level_"+a.ToString()+"_wasPlayed").ToString();
		}
	}
}
