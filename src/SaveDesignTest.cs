/*
 * Counts plays per level: on Start it adds one to the saved Level_N_wasPlayed value for
 * Board.currentLevelPositionInArray, and a missing key reads as 0, so the first play stores 1.
 */
using UnityEngine;

public class SaveDesignTest : MonoBehaviour {

	int numberOfTimesPlayed;

	void Start(){
		_getandSaveDatas();
	}

	void _getandSaveDatas(){
		numberOfTimesPlayed=PlayerPrefs.GetInt("Level_" + Board.currentLevelPositionInArray.ToString() + "_wasPlayed");
		numberOfTimesPlayed+=1;
		
		PlayerPrefs.DeleteKey("Level_" + Board.currentLevelPositionInArray.ToString() + "_wasPlayed");
		PlayerPrefs.SetInt("Level_" + Board.currentLevelPositionInArray.ToString() + "_wasPlayed", numberOfTimesPlayed);
		PlayerPrefs.Save();
	}


}
