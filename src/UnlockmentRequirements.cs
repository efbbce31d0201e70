/*
 * Its Awake is empty, so the component adds no behaviour.
 */
using UnityEngine;

public class UnlockmentRequirements : MonoBehaviour {

	void Awake () {
	
	
}
}
