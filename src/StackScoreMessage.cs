/*
 * Holds the score labels in a slot array, three by default, and each label fills the first empty
 * slot when it calls _addThisToscoreMessagesAvailable. _instantiateAvailableScore puts the text on
 * the first label not in use, moves it to (0,1,0) and starts its fade. If every label is busy, the
 * score is not shown.
 */
using UnityEngine;

public class StackScoreMessage : MonoBehaviour {

	public GameObject[] scoreMessagesAvailable= new GameObject[3];


	public void _instantiateAvailableScore(string score){
		for (int i = 0; i < scoreMessagesAvailable.Length; i++) {
			if(scoreMessagesAvailable[i].GetComponent<ScoreMessageBehaviour>().inUse == false){
				scoreMessagesAvailable[i].GetComponent<TextMesh>().text = score;
				scoreMessagesAvailable[i].transform.position = new Vector3( 0,1, 0);
				scoreMessagesAvailable[i].GetComponent<ScoreMessageBehaviour>().inUse = true;
				scoreMessagesAvailable[i].GetComponent<ScoreMessageBehaviour>().StartCoroutine("_fadeOut");
				return;
			}
		}
	}


	public void _addThisToscoreMessagesAvailable(GameObject SM){
		for (int i = 0; i < scoreMessagesAvailable.Length; i++) {
			if(scoreMessagesAvailable[i] == null){
				scoreMessagesAvailable[i]=SM;
				return;
			}
		}
	}


}
