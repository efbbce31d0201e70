using UnityEngine;

public class resetTilesPositions : MonoBehaviour {//set at position 0,0,-1 all the tiles and the background tiles

	void Awake(){
		// Runs in Awake so the pools are cleared before any Start uses them.
		PoolManager.resetTilesToUnused();
		PoolManagerBackground.resetBackgroundsToUnused();
	}
}
