using UnityEngine;

/// <summary>
/// Loader scene: opens the scene index that the menus stored in "nextLoad" (2 from Play, 0 from the
/// pause menu).
/// </summary>
public class loadLevel : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		Debug.Log(PlayerPrefs.GetInt("nextLoad"));
		Application.LoadLevel(PlayerPrefs.GetInt("nextLoad"));
	}
}
