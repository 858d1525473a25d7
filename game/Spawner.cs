/*
 * Runs a timed cycle that alternately spawns and removes a chaser object near the player, tints an
 * on-screen box by how close it is, and shows a game-over menu. Update counts time down and, on
 * expiry, calls Spawn or DestroySam, and ResetTime sets the next delay. GameOver switches the same
 * timer into a two-second countdown to the menu. ChangeSpawn pauses or resumes the cycle, and
 * OnGUI draws the colour that Update computes.
 */
using UnityEngine;
using System.Collections.Generic;

public class Spawner : MonoBehaviour {
public bool showGUI;
float time; //spawn timer
float globalDist;
bool losed, spawned;
public GameObject samantha;
Transform player;
GameObject spawnedSam;

GameObject playerCamera;
public AudioClip catchAudio;

public GUISkin guiskin;

public List<Transform> points1 =new List<Transform>();
public List<Transform> points2 =new List<Transform>();
	int levelHome = 0;
	
	Color color;
	Texture2D tex;
	
	public bool canSpawn=true;
	
public Texture2D arrowTex;

	// Use this for initialization
	void Start () {
	player= GameObject.Find("Player").transform;
	ResetTime(0);
	playerCamera= GameObject.Find("Player Camera");
	tex = new Texture2D(1,1);
	}
	
	// Update is called once per frame
	void Update () {
		if ((spawned)&&(spawnedSam!=null)&&(canSpawn))
		{
			globalDist= Vector3.Distance(spawnedSam.transform.position, player.transform.position);
			
		}
		else 
		{
			// -1 marks "no distance" and is tested below to force green.
			globalDist=-1;
		}
	
		if (canSpawn==true)
		{
	time-=Time.deltaTime;
	if (losed==false)
	{
	if (time<0)
	{
	if (spawned ==false)
	{
		Spawn();
		spawned=true;
		// Random.Range with int arguments excludes the max, so a spawn lasts 20–29 seconds and a
		// gap lasts 40–49.
		ResetTime(1);
	}
	else 
	{
		DestroySam();
		spawned=false;
		ResetTime(0);
	}
	}
	}
	else 
	{
	if (time<0)
	{
		showGUI=true;
	}
	}
		}
		else 
		{
			color= new Color(0,1,0);
		}
		
		if (globalDist!=-1)
		{
			if (globalDist<15)
			{
				if (globalDist>5)
				{
					// Between 5 and 10 units the colour fades from red to green; at 7.5, red and
					// green are both 0.5.
					float red=1-(globalDist-5)/5;
					float green = (globalDist-5)/5;
					color= new Color(red, green, 0);
					
				}
				else 
				{
					color= new Color(1, 0,0);
				}
				
			}
				else {
					color= new Color(0, 1,0);
				}
				
		}
		else 
		{
			color= new Color(0, 1,0);
		}
		
	}
	
	void ResetTime (byte type)
	{
		if (type==0)
		{
		time= Random.Range(40,50);
		}
		else {
		time= Random.Range(20,30);
		}
		
	}
	
	void Spawn ()
	{
		
		
	// Player height above this threshold selects points2, otherwise points1.
	if (player.transform.position.y > -0.06976128)
		{
			levelHome=1;
		}
		else {
			levelHome=0;
		}
		float minDist= 999;
		Transform chosenOne=null;
		if (levelHome==0)
		{
	foreach (Transform cur in points1)
	{
		float dist = Vector3.Distance(player.position, cur.position);
		// Keeps the nearest point farther than 10 units; minDist starts at 999, so points 999 or
		// more away are never chosen.
		if ((dist< minDist)&&(dist>10))
		{
			chosenOne=cur;
			minDist=dist;
		}
	}
		}
		else {
			foreach (Transform cur in points2)
	{
		float dist = Vector3.Distance(player.position, cur.position);
		if ((dist< minDist)&&(dist>10))
		{
			chosenOne=cur;
			minDist=dist;
		}
	}
		}
		spawnedSam= Instantiate(samantha,chosenOne.position, Quaternion.identity) as GameObject;
		// Gives the spawned object's SamBehaviour a reference back to this spawner.
		spawnedSam.GetComponent<SamBehaviour>().parent=this;
	}
	
	void DestroySam ()
	{
		if (spawnedSam!=null)
		{
		Destroy(spawnedSam);
		spawnedSam=null;
		}
		else 
		{
			Debug.LogError("Sam is null!((");
		}
		
	
	
	}
	
	public void GameOver ()
	{
		playerCamera.GetComponent<AudioSource>().Stop();
		playerCamera.GetComponent<AudioSource>().clip=catchAudio;
		playerCamera.GetComponent<AudioSource>().Play();
	losed=true;
	// Reuses the spawn timer, so showGUI turns on about two seconds later.
	time=2;
		Debug.Log("Game Over");
	}
	
	public void ChangeSpawn (byte type)
	{
		if (type==0)
		{
			canSpawn=true;
			ResetTime (0);
		}
		else 
		{
			// Removes any live spawn, since the stopped timer would never despawn it.
			if (spawned)
			{
				DestroySam ();
				spawned=false;
			}
			canSpawn=false;
		}
	}
	
	void OnGUI ()
	{
		if ((losed==false)&&(GlobalVars.playVideo==false))
		{
		// Tints the 1x1 texture made at Start with the current colour for the box.
		tex.SetPixel(0,0,color);
		tex.Apply();
		GUI.skin.box.normal.background= tex;
		GUI.Box(new Rect(0, 100, 50,50), GUIContent.none);}
		
		GUI.skin= guiskin;
		if ((showGUI)){
		GUI.Label(new Rect(Screen.width/3, Screen.height/3, 300, 300), "GAME OVER");
		if (GUI.Button(new Rect(Screen.width/3, Screen.height/3*2, Screen.width/3, Screen.height/6), "Main Menu"))
		{
		// Loads the scene at build index 0.
		Application.LoadLevel(0);
		}
		
		}
	}
}
