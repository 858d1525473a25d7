using UnityEngine;

public class TriggerObject : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	/// <summary>
	/// Fires only for a collider named exactly "Player". It runs the Actions once, then destroys
	/// itself so it cannot fire again.
	/// </summary>
	void OnTriggerEnter(Collider coll)
	{
		if(coll.name == "Player")
		{
			Action[] actions = GetComponents<Action>();
			foreach(Action act in actions)
			{
				act.StartAction();
			}

			Destroy(gameObject);
		}
	}
}
