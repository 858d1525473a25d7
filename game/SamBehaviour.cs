using UnityEngine;

/// <summary>
/// Chases the player with its NavMeshAgent every frame. Within 2 units it stops, calls
/// parent.GameOver and shows gameOverCamera.
/// </summary>
public class SamBehaviour : MonoBehaviour
{
	Transform player;
	NavMeshAgent agent;
	
	public Spawner parent;
	
	static GameObject gameOverCamera;
	
	bool losed;
	
// Use this for initialization
	void Start () 
	{
		player = GameObject.Find("Player").transform;
		agent = GetComponent<NavMeshAgent>();
		// GameObject.Find cannot locate inactive objects, so gameOverCamera must start active in
		// the scene. The first creature of a scene finds and hides it; later ones share it.
		if(gameOverCamera == null)
		{
			gameOverCamera = GameObject.Find("gameOverCamera");
			gameOverCamera.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!losed)
		{
			agent.SetDestination(player.position);
			transform.LookAt(player.position);
		
			if(Vector3.Distance(transform.position, player.position) < 2)
			{
				agent.Stop();
				// losed latches, so the game-over sequence runs only once.
				losed = true;
			
				parent.GameOver();
				gameOverCamera.SetActive(true);

				GetComponent<AudioSource>().enabled = false;
			}
		}

	}
}
