using UnityEngine;
using System.Collections;

public class buttonNextMessage : MonoBehaviour {

	IntroStory introStory;
	public string levelToLoad;
	public Color readable;

	public bool on_off=true;

	void Awake(){
		introStory=GameObject.Find ("Main Camera").GetComponent<IntroStory>();
		StartCoroutine("_fadeIn");
	}

	void OnMouseDown(){
	if(on_off)	afterMouseDown();
	}

	void afterMouseDown(){
		// Advances while there are lines left; on the last line the click loads levelToLoad
		// instead.
		if(introStory.Progression < introStory.introText.Length-1){ //if the text is not ended
			// Disabled so a second click cannot skip text during the fade; _fadeIn enables it
			// again.
			GetComponent<BoxCollider>().enabled=false;
			StartCoroutine(introStory._FadeOut(introStory.introText[introStory.Progression]));//fadeOut and print text that is next
			introStory.Progression+=1;
		}else{
			StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing(levelToLoad));//is ended. fade out the camera and load scene
		}
	}

	IEnumerator _fadeIn(){
		yield return new WaitForSeconds(1f);//wait simply for asthetic resons
		GetComponent<BoxCollider>().enabled=true;
		// Takes about 100 frames at 0.01 per frame to reach the readable colour.
		for(float t=0;t<1;t+=.01f){
			GetComponent<TextMesh>().color=Color.Lerp(Color.clear,readable,t);
			yield return null;
		}
	}

}
