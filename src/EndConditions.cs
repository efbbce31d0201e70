using UnityEngine;

public class EndConditions : MonoBehaviour {
	
	private Board B;
	private bool lastround;
	
	void Awake (){
		B = GameObject.Find("Board").GetComponent<Board>();
	}

	//WINNING/LOOSING CONDITION - EndLess----------------------------------------------------------------------------------------- ;	
	//losing conditions --------------------------------------------------------
	public void loosingBoardFull(){
		int totalTiles = 0;
		for(int y = 0; y < B.boardY; y ++){
			for(int x = 0; x < B.boardX; x ++){
				if(B.board[x,y] != null){
					totalTiles++;
				}
			}
		}
		// A full board ends the game only when it is still full on the next call. The first full
		// check just arms lastround, and any gap disarms it.
		if(totalTiles < B.boardY * B.boardX){ print(totalTiles + " " + B.boardY*B.boardX); lastround = false;}
		if(totalTiles >= B.boardY * B.boardX){
			if(lastround){ Board.gameState = 7;}
			lastround = true;
			print ("HERE!");
		}
	}
	void loosingNoMovesLeft(){
		if (B.moves <= 0){Board.gameState = 7;}
	}
	void allLoosingConditions(){ //all conditions for every mode
		// Once gameState is 8 (won), running out of moves can no longer turn the result into a
		// loss (7).
		if(Board.gameState != 8){loosingNoMovesLeft();}	
	}
	//winning conditions --------------------------------------------------------
	public void winningEndless(int typeOfWin){
		// Endless mode never wins. It can only end through the loss checks.
		if(typeOfWin == 0){allLoosingConditions();}
	}
	public void winningScore(int typeOfWin, int numberToWin){
		// Each winning check applies only when typeOfWin matches its mode. Otherwise it falls
		// through to the loss checks, so calling the wrong one still tests moves.
		if(typeOfWin == 1 && B.score >= numberToWin){_saveDatas();Board.gameState = 8;} // they win acording to the score they want to beast.. not the standard board one	
		else {allLoosingConditions();}
	}
	public void winningLines(int typeOfWin, int numberToWin){
		if(typeOfWin == 2 && B.totLinesCut >= numberToWin){_saveDatas();Board.gameState = 8;}	
		else {allLoosingConditions();}
	}
	public void winningJelly(int typeOfWin, int numberToWin){
		if(typeOfWin == 3 && B.numberOfJelly <= 0){_saveDatas();Board.gameState = 8;}	
		else {allLoosingConditions();} 
	}	
	public void winningClearBoard(int typeOfWin, int numberToWin){
		if(typeOfWin == 4 && B.numberOfTiles <= 0){_saveDatas();Board.gameState = 8;}	
		else {allLoosingConditions();} 
	}				
	public void winningAnything(int typeOfWin,int aNum, int bNum){
		// Mode 5 wins on whichever goal is met first, and saves the level as beaten like the others.
		if(typeOfWin == 5 && B.score >= aNum){_saveDatas();Board.gameState = 8;} // if you win by score OR by lines OR by something else
		else if(typeOfWin == 5 && B.totLinesCut >= bNum){_saveDatas();Board.gameState = 8;}
		else if(typeOfWin == 5 && B.numberOfJelly <= 0){_saveDatas();Board.gameState = 8;}	
		else if(typeOfWin == 5 && B.numberOfTiles <= 0){_saveDatas();Board.gameState = 8;}
		else {allLoosingConditions();} 
	}

	void _unlockNextLevel(){
	_saveDatas();
	}
	void _saveDatas(){
		// The beaten count rises only the first time a level is won, because the level key is set
		// to 2 below. A missing key reads as 0.
		if(PlayerPrefs.GetInt("Level_" + Board.currentLevelPositionInArray.ToString() + "_wasBeated") == 0){ //if never beaten the level
			// The key deleted here differs in case from the "allLevelsBeaten" key that is written.
			PlayerPrefs.DeleteKey("AllLevelsBeaten");
			MenuManager.allLevelsBeaten ++;
			PlayerPrefs.SetInt("allLevelsBeaten", MenuManager.allLevelsBeaten);
			PlayerPrefs.DeleteKey("Level_" + Board.currentLevelPositionInArray.ToString() + "_wasBeated");
			PlayerPrefs.SetInt("Level_" + Board.currentLevelPositionInArray.ToString() + "_wasBeated", 2);
			PlayerPrefs.Save();
		}
	}
}
