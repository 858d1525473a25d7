/*
 * Shows one block of text and a button that loads scene 0, both taken from the list that matches
 * the saved language code.
 */
using UnityEngine;
using System.Collections.Generic;

public class Prologue : MonoBehaviour
{
	
	/// <summary>
	/// Floats, so w/4 and h/3*2 keep their fractions in the layout.
	/// </summary>
	float w;
	float h;
	public GUISkin guiskin;

	/// <summary>
	/// Replaced in Start by the selected language list, which needs two entries: slot 0 the text,
	/// slot 1 the button label.
	/// </summary>
	public List <string> strings = new List<string>();
	public List <string> stringsEng = new List<string>();
	public List <string> stringsDeu = new List<string>();
	public List <string> stringsEsp = new List<string>();
	public List <string> stringsRus = new List<string>();
	public List <string> stringsUkr = new List<string>();
	public List <string> stringsChn = new List<string>();
	public List <string> stringsJap = new List<string>();
	// Use this for initialization
	void Start()
	{
		
		w = Screen.width;
		h = Screen.height;
		
		switch(PlayerPrefs.GetInt("language"))
		{
		case 0:
			strings = stringsEng;
			break;
		case 1:
			strings = stringsDeu;
			break;
		case 2:
			strings = stringsEsp;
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
	
	void OnGUI()
	{
		GUI.skin = guiskin;
		GUI.Label(new Rect(w/4, h/4, w/4*2, 500), strings[0]);
		
		if(GUI.Button(new Rect(w/2, h/3*2, w/4, h/6), strings[1]))
		{
			Application.LoadLevel(0);
		}
	}
}
