/*
 * Fades a SpriteRenderer, a TextMesh or both on this object from clear to readable, half a second
 * after Start.
 */
using UnityEngine;
using System.Collections;

public class fadein : MonoBehaviour {
	public Color readable;

	void Start(){
		StartCoroutine("_fadeIn");
	}

	IEnumerator _fadeIn(){
		if(this.gameObject.GetComponent<SpriteRenderer>()!=null){
			this.gameObject.GetComponent<SpriteRenderer>().color=Color.clear;}
		if(this.gameObject.GetComponent<TextMesh>()!=null){
			this.gameObject.GetComponent<TextMesh>().color=Color.clear;}
	yield return new WaitForSeconds (.5f);
	
		// t runs from 0 to just under 1 in .01 steps, one per frame, about 100 frames.
		for(float t=0;t<1;t+=.01f){
			if(this.gameObject.GetComponent<SpriteRenderer>()!=null){
				this.gameObject.GetComponent<SpriteRenderer>().color=Color.Lerp(Color.clear,readable,t);}
			if(this.gameObject.GetComponent<TextMesh>()!=null){
				this.gameObject.GetComponent<TextMesh>().color=Color.Lerp(Color.clear,readable,t);}
			yield return null;
		}

	}

}
