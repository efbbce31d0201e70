/*
 * Shows end-of-level text on a TextMesh. _EndMessage shows a retry line and stops the camera's
 * music; _WinMessage loads the level's poem from Resources, reveals it, then fades to the chapter
 * scene. Both reveal through _FadeInSomeThing, which moves the back and replay buttons, then fades
 * the background from white to black while the text and buttons fade toward white.
 */
using UnityEngine;
using System.Collections;

public class FinalText : MonoBehaviour {
	
	const string levelToload = "1stChapter";
	
	
	Transform myTransform;
	private AudioSource cameraAudio;
	TextMesh Messages;
	SpriteRenderer Dot;
	Board B;
	
	// Use this for initialization
	void Awake () {
		cameraAudio = GameObject.Find ("Main Camera").GetComponent<AudioSource>();
		Messages = gameObject.GetComponent<TextMesh>();
		B = GameObject.Find ("Board").GetComponent<Board>();
		myTransform = gameObject.transform;
		myTransform.position = new Vector3(0f, 1f, 0f);
		Messages.characterSize = .15f;
	}
	
	public void _EndMessage(){
	
		Messages.text = string.Empty;
		// The assignment inside the argument sets the text before the coroutine starts; if a
		// FinalQuote object exists, nothing is revealed.
		if(GameObject.Find("FinalQuote") == null){StartCoroutine(_FadeInSomeThing(Messages.text ="THINK\nAGAIN"));};
		cameraAudio.Stop();
	}
	
	
	public IEnumerator _WinMessage(){
		// With no poem name set, only the two-second wait runs before the scene changes.
		if(B.levelPoem != null && B.levelPoem != string.Empty){
			yield return new WaitForSeconds(1f);
			Messages.text = string.Empty;
			TextAsset PoemTXT = Resources.Load("Poems/" + B.levelPoem) as TextAsset;
			// Each line is added back with its own newline, so the text always ends with a line
			// break.
			string[] linesPoemFromfile = PoemTXT.text.Split ("\n"[0]);
			foreach(string line in linesPoemFromfile)	{
				Messages.text = Messages.text + (line + "\n");
				print (line);
			}
			StartCoroutine(_FadeInSomeThing( Messages.text));
		}
		yield return new WaitForSeconds(2);
		StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing(levelToload));
	}

	IEnumerator _FadeInSomeThing(string textToFadeIn){
		yield return new WaitForSeconds(1);
		//MOVING BUTTONS ARROW
		if(GameObject.Find("FinalQuote") == null){
			GameObject.Find("BackButton").GetComponent<Transform>().position = new Vector3(-0.75f, -1.8f, -1);
			GameObject.Find("Replay").GetComponent<Transform>().position = new Vector3(0.75f, -1.5f, -1);
		}
		else{ //chapter finished alone cant go back to menu
			// Far-off positions hide the buttons when a FinalQuote object exists.
			GameObject.Find("BackButton").GetComponent<Transform>().position = new Vector3(50f, 50f, -1);
			GameObject.Find("Replay").GetComponent<Transform>().position = new Vector3(50f, 50f, -1);
		}

		
		Messages.text = textToFadeIn;
		
		// Steps of 0.02 give about fifty frames of fading.
		for (float t = 0; t < 1; t += .02f){
			GameObject.Find("Background").GetComponent<SpriteRenderer>().color = Color.Lerp(Color.white, Color.black, t);
			GetComponent<TextMesh>().color = Color.Lerp(Color.clear, Color.white, t);
			GameObject.Find("BackButton").GetComponent<TextMesh>().color = Color.Lerp(Color.black, Color.white, t);
			GameObject.Find("Replay").GetComponent<SpriteRenderer>().color = Color.Lerp(Color.black, Color.white, t);
			
			yield return null;
		}
		
	}
}
