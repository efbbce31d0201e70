/*
 * Dismisses a one-time tutorial overlay. A click fades the TutorialText, Tutorial and sphere
 * objects to clear over about 26 frames, then moves this object to (0,80,0), while MessagesBox
 * starts its next-state coroutine.
 */
using UnityEngine;
using System.Collections;

public class Tutorial : MonoBehaviour {

	private Board B;
	Transform myTransform;
	bool disapearSwitch;
	GameObject MessagesBox;
	bool iPlayedOnce=false;

	void Start(){
		B=GameObject.Find("Board").GetComponent<Board>();
		MessagesBox=GameObject.Find ("messageBox");

		myTransform=this.gameObject.transform;
	}

	IEnumerator _fadeDisapear(){
		
		for(float t=0;t<=1f;t+=.04f){
			// All three objects are found by name on every frame, so each must exist for the whole
			// fade.
			GameObject.Find("TutorialText").GetComponent<TextMesh>().color=Color.Lerp(Color.black,Color.clear,t);
			GameObject.Find ("Tutorial").GetComponent<SpriteRenderer>().color=Color.Lerp(Color.white,Color.clear,t);
			GameObject.Find ("sphere").GetComponent<SpriteRenderer>().color=Color.Lerp(Color.white,Color.clear,t);
			yield return null;
		}
		GameObject.Find("TutorialText").GetComponent<TextMesh>().color=Color.clear;
		GameObject.Find ("Tutorial").GetComponent<SpriteRenderer>().color=Color.clear;
		GameObject.Find ("sphere").GetComponent<SpriteRenderer>().color=Color.clear;

		myTransform.position=new Vector3(0,80,0);
	}

	void OnMouseDown(){
		// Only the first click acts; later clicks just set iPlayedOnce again.
		if(!iPlayedOnce){
			MessagesBox.GetComponent<MessagesBox>().StartCoroutine("_loadingToNextState");
			StartCoroutine("_fadeDisapear");
		}
		iPlayedOnce=true;
	}
}
