/*
 * A floating score label that registers itself with StackScoreMessage on Start. While inUse it
 * drifts toward (0,5,0) through iTween.MoveUpdate each frame. _fadeOut shows it in
 * MenuManager.scoreColor for 0.5 s, fades it to clear over about 50 frames, then frees it and
 * parks it at y=-10.
 */
using UnityEngine;
using System.Collections;

public class ScoreMessageBehaviour : MonoBehaviour {

	[HideInInspector]
	public bool inUse;

	StackScoreMessage SSM;
	Transform myTransform;
	TextMesh myTextMesh;

	void Awake () {
		SSM = GameObject.Find("StackScoreMessage").GetComponent<StackScoreMessage>();
		myTransform = gameObject.GetComponent<Transform>();
		myTextMesh = gameObject.GetComponent<TextMesh>();
	}

	void Start () {
		SSM._addThisToscoreMessagesAvailable(gameObject);
	}

	void Update () {
		if (inUse){
			iTween.MoveUpdate(gameObject,new Vector3(0,5,0),7);
		} 
	}


	public IEnumerator _fadeOut(){

		myTextMesh.color= MenuManager.scoreColor;
		yield return new WaitForSeconds(.5f);
		float t=0;
		while(t<=1){
			myTextMesh.color=Color.Lerp(MenuManager.scoreColor,Color.clear,t);
			yield return null;
			t+=.02f;
		}
		print("notinuse");
		_notInUse();
	}

	void _notInUse(){
		inUse=false;
		myTransform.position = new Vector3(0,-10,0);
	}
}
