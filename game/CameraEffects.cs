/*
 * Each frame, measures this object's distance from the scene object named Samantha.
 */
using UnityEngine;

[System.Serializable]
public class CameraEffects : MonoBehaviour {
	GameObject sam;

	void Start () {
		// Looked up once by name; Update relies on this being set.
		sam = GameObject.Find("Samantha");
	}
	
	void Update () {
		if(Vector3.Distance(transform.position, sam.transform.position) >= 10){
		}
	}
}
