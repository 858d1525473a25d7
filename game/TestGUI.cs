using UnityEngine;

public class TestGUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnGUI()
	{
		// Fixed label drawn in the top-left corner every GUI pass.
		GUI.Label (new Rect (0f, 0f, 100f, 100f), "Beta test Jordan Example");
	}
}
