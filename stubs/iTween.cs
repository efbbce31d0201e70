// iTween replacement: a small working stand-in for the third-party tween plug-in, with only the two
// calls the game's scripts make.
using UnityEngine;

public class iTween {

	/// <summary>Eases the object's position a step toward the target each frame it is called; a
	/// larger time makes the approach slower.</summary>
	public static void MoveUpdate(GameObject target, Vector3 position, float time) {
		Transform t = target.transform;
		float step = Mathf.Clamp01(Time.deltaTime * 4 / time);
		Vector3 from = t.position;
		t.position = new Vector3(from.x + (position.x - from.x) * step, from.y + (position.y - from.y) * step, from.z + (position.z - from.z) * step);
	}

	/// <summary>Adds the amount to the object's local scale.</summary>
	public static void ScaleAdd(GameObject target, Vector3 amount, float time) {
		target.transform.localScale = target.transform.localScale + amount;
	}
}
