/*
 * Turns a mouse or touch release into an interaction. A ray from this object's camera, up to 5
 * units long, calls the handler that matches the hit object's tag.
 */
using UnityEngine;

public class TouchAction : MonoBehaviour
{
	Vector3 startTouch;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// No taps register while the game is paused or the mosaic is shown.
		if(!GlobalVars.inPause && !GlobalVars.playVideo)
		{

			if(Input.GetMouseButtonDown(0))
			{
				startTouch = Input.mousePosition;
			}
		
			if(Input.GetMouseButtonUp(0))
			{
				RaycastHit hit;
			
				// A release 50 pixels or more sideways from the press counts as a swipe and hits
				// nothing.
				if(Mathf.Abs(startTouch.x - Input.mousePosition.x) < 50)
				{
					Ray ray = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
				
					if(Physics.Raycast(ray, out hit, 5))
					{
						Debug.Log("Collision with " + hit.collider.gameObject.name);
					
						if(hit.collider.gameObject.tag == "lever") 
						{
							hit.collider.gameObject.GetComponent<Lever>().Activate();
						}
						if(hit.collider.gameObject.tag == "takeObject")
						{
							hit.collider.gameObject.GetComponent<TakeObject>().TakeThis();
						}
						if(hit.collider.gameObject.tag == "touchObject")
						{
							hit.collider.gameObject.GetComponent<TouchObject>().StartAction();
						}
					}
					else
					{
						Debug.Log("No collision");
					}
				}
				
			}
		}
	}
}
