/*
 * Stores this object's world position, as it stands at Awake, in three public fields.
 */
using UnityEngine;

public class moveButtons : MonoBehaviour {

	public float myPositionX;
	public float myPositionY;
	public float myPositionZ;

	void Awake(){
		myPositionX=this.gameObject.transform.position.x;
		  myPositionY=this.gameObject.transform.position.y;
		  myPositionZ=this.gameObject.transform.position.z;
	}

}
