/*
 * Fades its sprite in from clear to targetColour and back out, stepping 0.1 per frame and snapping
 * to the exact end colour after each loop.
 */
using UnityEngine;
using System.Collections;

public class Explosion : MonoBehaviour {
	
	public Color targetColour;
	
	void Start(){

		StartCoroutine("FadeInOutDestroy");
		}
	
	IEnumerator FadeInOutDestroy(){
		for(float t = 0; t < 1; t += 0.1f){
			GetComponent<SpriteRenderer>().color = Color.Lerp(Color.clear, targetColour, t);
			yield return null;
			}
		GetComponent<SpriteRenderer>().color = targetColour;
		for(float t = 0; t < 1; t += 0.1f){
			GetComponent<SpriteRenderer>().color = Color.Lerp(targetColour, Color.clear, t);
			yield return null;
			}
		GetComponent<SpriteRenderer>().color = Color.clear;
		}	
}
