using UnityEngine;

public class destroyAfterX : MonoBehaviour {

	public float sec=.5f;

	void DestroyParticles(){

		Destroy(this.gameObject);//destroy it after

	
	}

	void Start(){
		// The first call destroys the object, so the repeat never runs in practice.
		InvokeRepeating("DestroyParticles",sec,1f);//0 after X start repeating
	}
}
