/*
 * Pools BGTile background objects in a static 150-slot array, filling its first 149 entries in
 * Awake and keeping them across scene loads. getBackground takes the first unused one, places it
 * at the grid cell from Board's origin and spacing and starts its fade-in. putBackgroundBack and
 * resetBackgroundsToUnused free backgrounds and park them at (50,50,-50); the reset also makes
 * their sprites clear.
 */
using UnityEngine;

public class PoolManagerBackground : MonoBehaviour {
	public GameObject background;
	
	/// <summary>
	/// Separate from PoolManager.tilesArray despite sharing the name.
	/// </summary>
	public static GameObject[] tilesArray=new GameObject [150];
	
	
	// Use this for initialization
	void Awake () 
	{
		_createArrayOfTiles();
		DontDestroyOnLoad(transform.gameObject); //Keep this object in scene for multiple games.
	}
	
	
	void _createArrayOfTiles(){
		
		for (int i=0;i<tilesArray.Length-1;i++){
			tilesArray[i] = Instantiate(background, new Vector3(10,10,0),Quaternion.identity) as GameObject ;
			tilesArray[i].transform.parent=gameObject.transform;
		}
	}
	
	
	public static GameObject getBackground(int x, int y){
		for(int i=0;i<tilesArray.Length-1;i++){
			if (tilesArray[i]!=null&&tilesArray[i].GetComponent<BGTile>().inUse==false){
				
				tilesArray[i].GetComponent<BGTile>().transform.position=new Vector3(Board.boardTransformX+(x*Board.deltaDistance),Board.boardTransformY+(y*Board.deltaDistance),0);
				tilesArray[i].GetComponent<BGTile>().inUse=true;
				
				
				
				tilesArray[i].GetComponent<BGTile>().StartCoroutine("_fadeInTile");
				
				
				return tilesArray[i];
			}
		}
		return tilesArray[tilesArray.Length-1];
	}
	
	
	public static void putBackgroundBack(GameObject thisTile){
		thisTile.GetComponent<BGTile>().inUse=false;
		thisTile.GetComponent<BGTile>().transform.position= new Vector3(50,50,-50);
		
	}
	
	
	public static void resetBackgroundsToUnused(){
		for(int i=0;i<tilesArray.Length-1;i++){
			if (tilesArray[i]!=null){
				
				
				tilesArray[i].GetComponent<SpriteRenderer>().color=Color.clear;
				tilesArray[i].GetComponent<BGTile>().transform.position=new Vector3(50,50,-50);
				tilesArray[i].GetComponent<BGTile>().inUse=false;
			}
		}	
	}
	
}
