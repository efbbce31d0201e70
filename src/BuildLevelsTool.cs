/*
 * Lays out a grid of editor tiles sized by static settings that outlive a scene reload. Awake
 * allocates the array from those statics, computes the bottom-left start point, then fills every
 * cell with a copy of the tile prefab, so the array must exist before newBoardEditor runs.
 */
using UnityEngine;

public class BuildLevelsTool : MonoBehaviour {

	public static int setBoardEditorX = 5;
	public static int setBoardEditorY = 5;
	public static int setBoardEditorC = 2;
	public static int setBoardEditorWinBy = 1;
	private float boardTransformX;
	private float boardTransformY;
	private float deltaDistance = 0.55f;
	
	public GameObject[,] boardEditor;
	public GameObject tileEditor;

	void Awake(){
		boardTransformX = transform.position.x;
		boardTransformY = transform.position.y;
		boardEditor = new GameObject[setBoardEditorX, setBoardEditorY];		
		repositioningBoard();
		newBoardEditor();
		print("X = " + setBoardEditorX);
		print("Y = " + setBoardEditorY);
		print("Number of Colours available (Starts from 0) = " + setBoardEditorC);
		print("Type of Win (1-Score 2-Level) = " + setBoardEditorWinBy);
		print("__________________________________ ");
	}
	//in order to move board if x or y !=0
	void repositioningBoard(){
		// Integer division halves the count before scaling: with X = 5, 5/2 = 2, giving -2 * 0.5 =
		// -1.0; with Y = 5, -2 * 0.65 = -1.3.
		boardTransformX = -(setBoardEditorX/2) * (deltaDistance - .05f);
		boardTransformY = -(setBoardEditorY/2) * (deltaDistance + .1f);		
	}
	
	//among other things it instantiate the tiles in their position
	public void newBoardEditor(){
		for(int a = 0; a < setBoardEditorX; a ++){
			for(int n = 0; n < setBoardEditorY; n ++){
				boardEditor[a, n] = Instantiate(tileEditor, new Vector3(boardTransformX + a * deltaDistance, boardTransformY + n * deltaDistance, 0), Quaternion.identity) as GameObject;	
			}
		}
	}	
}
