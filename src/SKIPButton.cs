/*
 * A skip button that fades its text in after 0.5 s and on click closes the scene toward
 * levelToLoad, which defaults to the current scene when left empty. _fadeOUtfadeIN fades the text
 * out, moves the button to (0,-3,-1) and fades it back in. Each fade takes about 100 frames at
 * 0.01 per frame.
 */
using UnityEngine;
using System.Collections;

public class SKIPButton : MonoBehaviour {

	public string levelToLoad;

	public Color readable;

	void Start () {
		if (gameObject.GetComponent<TextMesh>() != null){
				StartCoroutine("_fadeIn");
			}


		if (levelToLoad==string.Empty){
			levelToLoad = Application.loadedLevelName;
		}


	}


	void OnMouseDown(){
		StartCoroutine(GameObject.Find ("Main Camera").GetComponent<Fading>().OnLevelClosing(levelToLoad));
	}


	IEnumerator _fadeIn(){
		
		gameObject.GetComponent<BoxCollider>().enabled=true;
		
		
		yield return new WaitForSeconds(.5f);
		float t=0;
		
		
		while(t<1){
			gameObject.GetComponent<TextMesh>().color=Color.Lerp(Color.clear,readable,t);
				yield return null;
				t+=.01f;
		}
	}


	public IEnumerator _fadeOUtfadeIN(){
		float t=1;
		while(t>0){
			gameObject.GetComponent<TextMesh>().color=Color.Lerp(Color.clear,readable,t);
			yield return null;
			t-=.01f;
		}

		transform.position=new Vector3(0,-3,-1);

		t=0;
		while(t<1){
			gameObject.GetComponent<TextMesh>().color=Color.Lerp(Color.clear,readable,t);
			yield return null;
			t+=.01f;
		}

	}


}
