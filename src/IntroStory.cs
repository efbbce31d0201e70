using UnityEngine;
using System.Collections;
//fade in text for the intro story of the game

public class IntroStory : MonoBehaviour {

	public TextMesh[] introText;
	public Color introTextColours;
	public float timing;
	private buttonNextMessage buttonNextMessage;
	
	private int progression;
	public int Progression{ //when this var changes the progression in the intro script runs the fade in
		get{return progression;}
		set{
			progression = value;
			// Every assignment starts a new fade for that index. An index past introText's end
			// throws.
			StartCoroutine(_FadeIn(introText[progression]));
		}
	}

	void Start () {
	buttonNextMessage = GameObject.Find("NextTextButton").GetComponent<buttonNextMessage>();
	// Showing text 0 here lets the timer advance only Length-1 times, ending on the last text.
	Progression = 0; //start with the intro text in position 0
	StartCoroutine("_ProgressionTimer");	
	}
	
	//coroutine with increasing timings to fade in the next text
	IEnumerator _FadeIn(TextMesh textToFadeIn){
		yield return new WaitForSeconds(1f);//delay for button
		// The fade takes about 100 frames after a 1 s delay. The wait at the end delays nothing,
		// since no caller awaits it.
		for(float t = 0; t < 1; t += .01f){
			textToFadeIn.color = Color.Lerp(Color.clear, introTextColours, t);
		yield return null;
		}
		yield return new WaitForSeconds(1f);//delay before fading out
	}	
	//after one text has been on screen for a while the text need to fade out
	public IEnumerator _FadeOut(TextMesh textToFadeOut){
		for(float t = 0; t < 1; t += .01f){
			// The fade-out always starts from white, not from introTextColours. Only when it ends
			// is the next-message button clickable again.
			textToFadeOut.color = Color.Lerp(Color.white, Color.clear, t);
		yield return null;
		}
		buttonNextMessage.GetComponent<BoxCollider>().enabled = true;	
	}
	
	//timing the appearance of the text
	IEnumerator _ProgressionTimer (){
	for(int a = 0; a < introText.Length-1; a ++){
		yield return new WaitForSeconds(timing);//timing for each text
		Progression++;}
	}
	
}
