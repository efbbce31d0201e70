using UnityEngine;

public class Arrow : MonoBehaviour {
	private BuildLevelsTool BuildBoardEditor;
	private GameObject C;
	
	void Awake(){
		BuildBoardEditor = GameObject.Find("Main Camera").GetComponent<BuildLevelsTool>();
		C = GameObject.Find("TextC");
		
		// The C readout is written once in Awake, so every arrow press reloads the scene to show
		// the changed value.
		C.GetComponent<TextMesh>().text = BuildLevelsTool.setBoardEditorC.ToString();
	}

	void OnMouseDown(){
		// Each press changes a static, then reloads the scene. The static survives the reload and
		// the editor rebuilds from it. X and Y stop at zero; the colour count is not clamped.
		if(tag == "X_Up"){
			BuildLevelsTool.setBoardEditorX ++;
			Application.LoadLevel(Application.loadedLevel);
			
		}
		if(tag == "X_Down" && BuildLevelsTool.setBoardEditorX > 0){
			BuildLevelsTool.setBoardEditorX --;
			Application.LoadLevel(Application.loadedLevel);
			
		}
		if(tag == "Y_Up"){
			BuildLevelsTool.setBoardEditorY ++;
			Application.LoadLevel(Application.loadedLevel);
			
		}
		if(tag == "Y_Down" && BuildLevelsTool.setBoardEditorY > 0){
			BuildLevelsTool.setBoardEditorY --;
			Application.LoadLevel(Application.loadedLevel);
			
		}
		if(tag == "C_Up"){
			BuildLevelsTool.setBoardEditorC ++;
			Application.LoadLevel(Application.loadedLevel);
			
		}
		if(tag == "C_Down"){
			BuildLevelsTool.setBoardEditorC --;
			Application.LoadLevel(Application.loadedLevel);
			
		}
		if(tag == "ScoreWin"){
		// Setting the win type also reloads the scene. It is only printed at the next Awake.
		BuildLevelsTool.setBoardEditorWinBy = 1;
		Application.LoadLevel(Application.loadedLevel);
		print("Win by Score");
		}
		if(tag == "LevelWin"){
		BuildLevelsTool.setBoardEditorWinBy = 2;
		Application.LoadLevel(Application.loadedLevel);
		print("Win by Level");
		}
	}
}
