using UnityEngine;
using System.Collections;

/// <summary>
/// The level's board. Update runs the game states while switchUpdateOnOff is on:
/// 0 message (MessagesBox moves it on), 1 build, 2 wait for a swipe (swipe moves it on), 3 slide,
/// 4 cut, 5 drop, 6 check, 7 lost, 8 won. Cell (x, y) sits at boardTransform + (x, y) * deltaDistance,
/// so y grows upward.
/// </summary>
public class Board : MonoBehaviour {

	public static int gameState;
	public static int currentLevelPositionInArray;
	public static bool switchUpdateOnOff;
	public static float boardTransformX;
	public static float boardTransformY;
	public static float deltaDistance=0.55f; //as in the level editor

	//LEVEL SETTINGS -------------------------------------------------------------------
	public int boardX=5;
	public int boardY=5;
	public int numberOfColours=2; //colours 0 to numberOfColours, as the editor's C
	public int moves;
	public int numberOfJelly;
	public int numberOfTiles;
	public int scoreToWin;
	public int linesToWin;
	public string levelPoem;
	public int typeOfWinInspector; //0 endless 1 score 2 lines 3 glasses 4 clear board 5 any
	public bool specialColours; //if false the tiles take the colours of the menu group
	public Color red,green,blue,orange,violet,yellow,black,white;
	public bool swipeSoundONOFF;
	public AudioClip swipeSoundA;

	//STATE ----------------------------------------------------------------------------
	[HideInInspector]public int score;
	[HideInInspector]public int totLinesCut;
	[HideInInspector]public int gravitySide; //1 up 2 right 3 down 4 left
	public GameObject[,] board;
	GameObject[,] backgrounds;
	int nextColour;
	bool combo;
	EndConditions EC;
	TextMesh movesText;

	void Awake () {
		// A previous level may have left these behind.
		gameState=0;
		switchUpdateOnOff=false;
		board=new GameObject[boardX,boardY];
		backgrounds=new GameObject[boardX,boardY];
		EC=GetComponent<EndConditions>();
		movesText=GameObject.Find("Moves").GetComponent<TextMesh>();
		_refreshText();
	}

	void Update () {
		if(!switchUpdateOnOff) return;
		switch(gameState){
		case 1: _buildBoard(); gameState=2; break;
		case 3: _slide(); gameState=4; break;
		case 4: _cutLines(); gameState=5; break;
		case 5: _dropTile(); gameState=6; break;
		case 6: _check(); break;
		case 7:
			switchUpdateOnOff=false;
			GameObject.Find("FinalText").GetComponent<FinalText>()._EndMessage();
			GameObject.Find("Replay").GetComponent<Okbutton>().StartCoroutine("_fadeIn");
			break;
		case 8:
			switchUpdateOnOff=false;
			GameObject.Find("FinalText").GetComponent<FinalText>().StartCoroutine("_WinMessage");
			GameObject.Find("Replay").GetComponent<Okbutton>().StartCoroutine("_fadeIn");
			break;
		}
	}

	public void updateMoves(){
		moves--;
		_refreshText();
	}

	void _refreshText(){
		movesText.text="MOVES "+moves+"\nSCORE "+score;
	}

	public IEnumerator _fadeInMenu(float seconds, Color colour, Color from){
		for(float t=0;t<1;t+=Time.deltaTime/seconds){
			movesText.color=Color.Lerp(from,colour,t);
			yield return null;
		}
		movesText.color=colour;
	}

	//BUILD: backgrounds on every cell, jelly and tiles on random ones ------------------------------
	void _buildBoard(){
		boardTransformX=-(boardX-1)*deltaDistance/2; //centred on the screen
		boardTransformY=-(boardY-1)*deltaDistance/2;
		for(int x=0;x<boardX;x++){
			for(int y=0;y<boardY;y++){
				backgrounds[x,y]=PoolManagerBackground.getBackground(x,y);
				backgrounds[x,y].GetComponent<EnvironmentTile>().EnvironmentState=0;
			}
		}
		int[] cells=_shuffledCells();
		for(int i=0;i<numberOfJelly;i++){
			backgrounds[cells[i]%boardX,cells[i]/boardX].GetComponent<EnvironmentTile>().EnvironmentState=1;
		}
		cells=_shuffledCells();
		for(int i=0;i<numberOfTiles;i++){
			board[cells[i]%boardX,cells[i]/boardX]=PoolManager.getTile(cells[i]%boardX,cells[i]/boardX,Random.Range(0,numberOfColours+1),0);
		}
		_newNextColour();
	}

	int[] _shuffledCells(){
		int[] cells=new int[boardX*boardY];
		for(int i=0;i<cells.Length;i++) cells[i]=i;
		for(int i=cells.Length-1;i>0;i--){
			int j=Random.Range(0,i+1);
			int keep=cells[i]; cells[i]=cells[j]; cells[j]=keep;
		}
		return cells;
	}

	void _newNextColour(){
		nextColour=Random.Range(0,numberOfColours+1);
		GameObject.Find("NextTile").GetComponent<NextTile>().displayColour(nextColour);
	}

	//SLIDE: every tile moves toward gravitySide until it meets the edge or another tile --------------
	void _slide(){
		int dx=gravitySide==2?1:gravitySide==4?-1:0;
		int dy=gravitySide==1?1:gravitySide==3?-1:0;
		bool moved=true;
		while(moved){
			moved=false;
			for(int x=0;x<boardX;x++){
				for(int y=0;y<boardY;y++){
					if(board[x,y]!=null&&_inside(x+dx,y+dy)&&board[x+dx,y+dy]==null){
						board[x+dx,y+dy]=board[x,y];
						board[x,y]=null;
						moved=true;
					}
				}
			}
		}
		for(int x=0;x<boardX;x++){
			for(int y=0;y<boardY;y++){
				Tile t=_tileAt(x,y);
				if(t!=null){
					t.myPositionX=boardTransformX+x*deltaDistance;
					t.myPositionY=boardTransformY+y*deltaDistance;
				}
			}
		}
	}

	bool _inside(int x,int y){
		return x>=0&&x<boardX&&y>=0&&y<boardY;
	}

	//CUT: runs of three or more of one colour in a row or a column -----------------------------------
	void _cutLines(){
		for(int y=0;y<boardY;y++) _findRuns(0,y,1,0,boardX);
		for(int x=0;x<boardX;x++) _findRuns(x,0,0,1,boardY);

		// A cut bomb also cuts the tiles around it, and a bomb cut that way goes off too.
		bool blast=true;
		while(blast){
			blast=false;
			for(int x=0;x<boardX;x++){
				for(int y=0;y<boardY;y++){
					Tile t=_tileAt(x,y);
					if(t!=null&&(t.flagged||t.flagSpecial)&&t.SpecialFeature==2&&!t.destroyMe){
						t.destroyMe=true;
						blast=true;
						for(int nx=x-1;nx<=x+1;nx++){
							for(int ny=y-1;ny<=y+1;ny++){
								if(_tileAt(nx,ny)!=null) _tileAt(nx,ny).flagSpecial=true;
							}
						}
					}
				}
			}
		}

		int tilesCut=0;
		for(int x=0;x<boardX;x++){
			for(int y=0;y<boardY;y++){
				Tile t=_tileAt(x,y);
				if(t!=null&&(t.flagged||t.flagSpecial)){
					tilesCut++;
					if(t.comboFlagged) combo=true;
					t._destroyMe(x,y);
					EnvironmentTile e=backgrounds[x,y].GetComponent<EnvironmentTile>();
					if(e.EnvironmentState==1){
						e._destroyMe(x,y);
						e.EnvironmentState=0;
						numberOfJelly--;
					}
					PoolManager.putTileBack(board[x,y]);
					board[x,y]=null;
					numberOfTiles--;
				}
			}
		}
		if(tilesCut>0){
			score+=tilesCut*10;
			GameObject.Find("StackScoreMessage").GetComponent<StackScoreMessage>()._instantiateAvailableScore("+"+tilesCut*10);
		}
	}

	// Walks one line from (x, y) by (dx, dy) and flags each run of three or more; a tile already
	// flagged by the other direction is in two lines, a combo.
	void _findRuns(int x,int y,int dx,int dy,int length){
		int start=0;
		for(int i=1;i<=length;i++){
			if(i<length&&_colourAt(x+i*dx,y+i*dy)!=-1&&_colourAt(x+i*dx,y+i*dy)==_colourAt(x+start*dx,y+start*dy)) continue;
			if(i-start>=3&&_colourAt(x+start*dx,y+start*dy)!=-1){
				totLinesCut++;
				for(int j=start;j<i;j++){
					Tile t=_tileAt(x+j*dx,y+j*dy);
					if(t.flagged) t.comboFlagged=true;
					t.flagged=true;
				}
			}
			start=i;
		}
	}

	Tile _tileAt(int x,int y){
		if(!_inside(x,y)||board[x,y]==null) return null;
		return board[x,y].GetComponent<Tile>();
	}

	int _colourAt(int x,int y){
		return _tileAt(x,y)==null?-1:_tileAt(x,y).rndBlockNumber;
	}

	//DROP: the next tile on a random empty cell, a bomb after a combo --------------------------------
	// Nothing drops on a full board, nor on one this move has just cleared, so a clear board can win.
	void _dropTile(){
		int[] cells=_shuffledCells();
		if(numberOfTiles>0){
			for(int i=0;i<cells.Length;i++){
				int x=cells[i]%boardX,y=cells[i]/boardX;
				if(board[x,y]==null){
					board[x,y]=PoolManager.getTile(x,y,nextColour,combo?2:0);
					numberOfTiles++;
					_newNextColour();
					break;
				}
			}
		}
		combo=false;
	}

	//CHECK: the level's mode decides win or loss -------------------------------------------------
	void _check(){
		_refreshText();
		EC.loosingBoardFull();
		switch(typeOfWinInspector){
		case 0: EC.winningEndless(typeOfWinInspector); break;
		case 1: EC.winningScore(typeOfWinInspector,scoreToWin); break;
		case 2: EC.winningLines(typeOfWinInspector,linesToWin); break;
		case 3: EC.winningJelly(typeOfWinInspector,0); break;
		case 4: EC.winningClearBoard(typeOfWinInspector,0); break;
		case 5: EC.winningAnything(typeOfWinInspector,scoreToWin,linesToWin); break;
		}
		if(gameState==6) gameState=2;
	}
}
