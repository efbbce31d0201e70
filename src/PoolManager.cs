/*
 * A persistent pool of Tile objects in a static 150-slot array, whose first 149 entries are
 * created in Awake and parented under this object. getTile hands out the first free tile, placing
 * it at grid cell (x,y) from Board's origin and spacing, resetting its flags and starting its
 * pop-in. putTileBack and resetTilesToUnused free tiles and park them at (50,50,-50).
 */
using UnityEngine;

public class PoolManager : MonoBehaviour {
	public GameObject Tile;
	
	/// <summary>
	/// Static, so every caller shares one pool, which survives scene loads along with the
	/// persistent pool object.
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
			tilesArray[i] = Instantiate(Tile, new Vector3(10,10,0),Quaternion.identity) as GameObject ;
			tilesArray[i].transform.parent=gameObject.transform;
		}
	}
	
	
	public static GameObject getTile(int x, int y, int rndBlockNumber, int specialFeature){
		for(int i=0;i<tilesArray.Length-1;i++){
			if (tilesArray[i]!=null&&tilesArray[i].GetComponent<Tile>().inUse==false){
				
				// Grid to world: with boardTransformX -3 and deltaDistance 1.5, cell x=2 lands at
				// x=0, and y works the same way.
				tilesArray[i].GetComponent<Tile>().transform.position=new Vector3(Board.boardTransformX+(x*Board.deltaDistance),Board.boardTransformY+(y*Board.deltaDistance),0);
				tilesArray[i].GetComponent<Tile>().rndBlockNumber=rndBlockNumber;
				tilesArray[i].GetComponent<Tile>().SpecialFeature=specialFeature;
				tilesArray[i].GetComponent<Tile>().OnInUseOn();
				tilesArray[i].GetComponent<Tile>().flagged=false;
				tilesArray[i].GetComponent<Tile>().comboFlagged=false;
				tilesArray[i].GetComponent<Tile>().flagSpecial=false;
				tilesArray[i].GetComponent<Tile>().destroyMe=false;
				// Marked in use so later getTile scans skip it until putTileBack or
				// resetTilesToUnused clears the flag.
				tilesArray[i].GetComponent<Tile>().inUse=true;
				
				
				
				tilesArray[i].GetComponent<Tile>().StartCoroutine("_popInTile");
				
				
				return tilesArray[i];
			}
		}
		return tilesArray[tilesArray.Length-1];
	}
	
	
	public static void putTileBack(GameObject thisTile){
		thisTile.GetComponent<Tile>().inUse=false;
		// Only inUse, position, block number and special feature are cleared here; getTile resets
		// the flags when it hands the tile out again.
		thisTile.GetComponent<Tile>().transform.position= new Vector3(50,50,-50);
		thisTile.GetComponent<Tile>().rndBlockNumber =0;
		thisTile.GetComponent<Tile>().SpecialFeature=0;
		
		
	}
	
	
	public static void resetTilesToUnused(){
		for(int i=0;i<tilesArray.Length-1;i++){
			if (tilesArray[i]!=null){
				
				tilesArray[i].GetComponent<SpriteRenderer>().color=Color.clear;
				tilesArray[i].GetComponent<Tile>().transform.position=new Vector3(50,50,-50);
				tilesArray[i].GetComponent<Tile>().OnInUseOn();
				tilesArray[i].GetComponent<Tile>().rndBlockNumber=0;
				tilesArray[i].GetComponent<Tile>().SpecialFeature=0;
				tilesArray[i].GetComponent<Tile>().flagged=false;
				tilesArray[i].GetComponent<Tile>().comboFlagged=false;
				tilesArray[i].GetComponent<Tile>().flagSpecial=false;
				tilesArray[i].GetComponent<Tile>().destroyMe=false;
				tilesArray[i].GetComponent<Tile>().inUse=false;
			}
		}	
	}
	
}
