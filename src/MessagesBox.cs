using UnityEngine;
using System.Collections;

public class MessagesBox : MonoBehaviour { //help for the game

	//pass this variables in from the other script
	//permanente box that show win AND lose conditions and other statistics
	private Transform myTransform;
	private Board B;
	AudioSource cameraAudio;
	TextMesh Messages;

	
	// Use this for initialization
	void Start () {
		cameraAudio = GameObject.Find ("Main Camera").GetComponent<AudioSource>();
		B = GameObject.Find ("Board").GetComponent<Board>();
		Messages = GameObject.Find ("Messages").GetComponent<TextMesh>();
		myTransform = gameObject.transform;
		_MessagesBox();
		// The text is hidden at once and faded in later by the state coroutines.
		GameObject.Find ("Messages").GetComponent<TextMesh>().color = Color.clear;
		}
	
	//messages corresponding to each mode
	public void _MessagesBox(){ //switch manages the conditions for win/lose/restart
	// Modes 1 and 2 keep the existing text, and modes outside 0 to 5 change nothing.
	switch(B.typeOfWinInspector){
	case 0: Messages.text = " ";break;//endless
	case 1: break;//score, has its own class
	case 2: break;//lines, same
	case 3: Messages.text = "DESTROY\nGLASSES";break;//jelly
	case 4: Messages.text = "CLEAR\nTHE BOARD";break;//tot tile
	case 5: Messages.text = "ANY\nSOLUTION";break;//any solution
	}
	// In a scene with a Tutorial object the game state is not advanced here.
	if(GameObject.Find("Tutorial") == null){
			StartCoroutine ("_loadingToNextState");}
	
	}
	public IEnumerator _MessagesFadeIn(){
		myTransform.position = new Vector3(0.0f, 0.0f, 0.0f);
		for (float t = 0; t <= 1; t += .01f){
			GameObject.Find ("Messages").GetComponent<TextMesh>().color = Color.Lerp(Color.clear, MenuManager.scoreColor, t);	
			yield return null;
		}
	}	
	
	public IEnumerator _MessagesFadeOutThenIn(){
		yield return new WaitForSeconds(0.5f);
		// Moves the box to the top of the screen at y = 3.8 before fading it back in.
		myTransform.position = new Vector3(0.0f, 3.8f, 0.0f);
		for (float t = 0; t <= 1; t += .01f){
			GameObject.Find ("Messages").GetComponent<TextMesh>().color = Color.Lerp(Color.clear, MenuManager.scoreColor, t);	
			yield return null;
		}
	}	
	
	public IEnumerator _EndMessage(){ //OLD MESSAGEBOX FOR END game
	Messages.text = string.Empty;
	StartCoroutine(_FadeInSomeThing(Messages.text));
	yield return new WaitForSeconds(1f);
	myTransform.position = new Vector3(0.0f, 0.0f, 0.0f);	
	cameraAudio.Stop();
	}
	IEnumerator _FadeInSomeThing(string textToFadeIn){
		// Eleven steps, 0.2 s apart, take about 2.2 s regardless of frame rate.
		for (float t = 0; t <= 1; t += .1f){
			Messages.color = Color.Lerp(Color.clear, MenuManager.scoreColor, t);	
			yield return new WaitForSeconds(0.2f);
		}
	}	
	
	

	public IEnumerator _loadingToNextState(){
		yield return new WaitForSeconds(0.2f);
		
		// State 0 advances to 1 and turns on board updates. State 7 reloads the level. Other
		// states are ignored.
		switch(Board.gameState){
		case 0: StartCoroutine("_MessagesFadeOutThenIn");
			StartCoroutine(B._fadeInMenu(.5f, MenuManager.scoreColor ,Color.clear));
			Board.gameState++;
			Board.switchUpdateOnOff = true; //updating starts now
			break;			 
		case 7: Application.LoadLevel(Application.loadedLevel);//GAME OVER
			break;
		}		
	}
	}
