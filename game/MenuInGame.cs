/*
 * Toggles an in-game pause with Escape, freezing time and setting GlobalVars.inPause. While paused
 * it draws buttons to resume or return to the main menu, labelled from the inspector list that
 * matches the saved language code.
 */
using UnityEngine;
using System.Collections.Generic;

public class MenuInGame : MonoBehaviour
{
	
	bool paused = false;
	int w;
	int h;
	
	public GUISkin guiskin;
	
	List <string> strings = new List<string>();
	public List <string> stringsEng = new List<string>();
	public List <string> stringsDeu = new List<string>();
	public List <string> stringsSp = new List<string>();
	public List <string> stringsRus = new List<string>();
	public List <string> stringsUkr = new List<string>();
	public List <string> stringsChn = new List<string>();
	public List <string> stringsJap = new List<string>();

	// Use this for initialization
	void Start()
	{
		
		w = Screen.width;
		h = Screen.height;

		// strings becomes the chosen list itself; OnGUI needs at least two entries in it: slot 0
		// for resume and slot 1 for the main menu.
		switch(PlayerPrefs.GetInt("language"))
		{
		case 0:
			strings = stringsEng;
			break;
		case 1:
			strings = stringsDeu;
			break;
		case 2:
			strings = stringsSp;
			break;
		case 3:
			strings = stringsRus;
			break;
		case 4:
			strings = stringsUkr;
			break;
		case 5:
			strings = stringsChn;
			break;
		case 6:
			strings = stringsJap;
			break;
		}

	}
	
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			paused = !paused;
			if(paused)
			{
				PauseON();
			}
			else
			{
				PauseOFF();
			}
		}
	}
	
	void PauseON()
	{
		// Update keeps running at timeScale 0, so Escape can still unpause.
		Time.timeScale = 0;
		GlobalVars.inPause = true;
	}
	
	void PauseOFF()
	{
		// Resetting paused here keeps the Escape toggle in step when the resume button unpauses.
		paused = false;
		Time.timeScale = 1;
		GlobalVars.inPause = false;
	}
	
	void OnGUI()
	{
		GUI.skin = guiskin;
		
		if(paused)
		{
			GUI.Label(new Rect(w/3, h/5, 500, 500), "Pause");
			if(GUI.Button(new Rect(w/3, h/3, w/3, h/6), strings[0]))
			{
				PauseOFF();
			}

			if(GUI.Button(new Rect(w/3, h/3*2, w/3, h/6), strings[1]))
			{
				// Goes back to the main menu through loader scene 1, unpaused: timeScale and
				// inPause outlive the scene.
				PauseOFF();
				PlayerPrefs.SetInt("nextLoad", 0);
				Application.LoadLevel(1);
			}
		}
	}
}
