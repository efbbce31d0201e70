/*
 * Reads the stored record under the key thisLevelDataSave (0 when absent) and shows it as "RECORD
 * n". Each frame, when the Board score beats it, it saves the new record and refreshes the text.
 */
using UnityEngine;

public class bestScore : MonoBehaviour {

	int topScore;
	TextMesh thisScoreText;
	Board B;


	public string thisLevelDataSave;

	void Start(){
		B=GameObject.Find("Board").GetComponent<Board>();
		thisScoreText=GameObject.Find ("BestScore").GetComponent<TextMesh>();
		topScore=PlayerPrefs.GetInt (thisLevelDataSave);
		print (topScore);
		thisScoreText.text="RECORD "+topScore.ToString();
	}

	void Update(){
		if(B.score>topScore){
		PlayerPrefs.DeleteKey(thisLevelDataSave);

		PlayerPrefs.SetInt (thisLevelDataSave,B.score);
		PlayerPrefs.Save();

		topScore=PlayerPrefs.GetInt (thisLevelDataSave);

		thisScoreText.text="RECORD "+topScore.ToString();


		}

	}
}
