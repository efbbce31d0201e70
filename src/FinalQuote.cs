using UnityEngine;

/// <summary>
/// Sits in the chapter's last level. Once that level is won the chapter is over: the menu
/// keeps its place and the end text cannot go back.
/// </summary>
public class FinalQuote : MonoBehaviour {

	public static bool gameEnded=false;

	void Update(){
		if(Board.gameState==8) gameEnded=true;
	}
}
