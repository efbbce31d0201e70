/*
 * Draws a full-screen texture over the GUI with an alpha that moves by fadeSpeed per second in
 * fadeDir, clamped to 0..1. Alpha starts at 1 and falls, so a scene opens covered and clears.
 */
using UnityEngine;
using System.Collections;

public class Fading : MonoBehaviour {
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.8f;
	
	/// <summary>
	/// Lower GUI depth draws on top, so -1000 keeps the texture above other GUI.
	/// </summary>
	private int drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;
	
	void OnGUI(){
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		
		GUI.color = new Color(GUI.color.r,GUI.color.g,GUI.color.b,alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), fadeOutTexture);
	}
	
	public float BeginFade(int direction){
		fadeDir = direction;
		return(fadeSpeed);
	}
	
	void OnLevelWasLoaded(){
		BeginFade(-1);	
	}
	
	public IEnumerator OnLevelClosing(int levelToBeLoaded){
		BeginFade(1);
		// At the default 0.8 per second, a full fade needs 1.25 seconds, so the load starts at
		// about 0.8 alpha.
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(levelToBeLoaded);
		
	}
	
	public IEnumerator OnLevelClosing(string levelToBeLoaded){
		BeginFade(1);
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(levelToBeLoaded);
		
	}

}
