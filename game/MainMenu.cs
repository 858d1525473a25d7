/*
 * Draws the title screen with Unity's immediate-mode GUI and switches between four panels through
 * currWind: 0 main buttons, 1 about text, 2 options, 3 language list. The saved PlayerPrefs
 * "language" code picks the translation that setupLanguage writes into strings, at Start and again
 * after a language is confirmed. Play hands the next scene to the loader through the "nextLoad"
 * key. GlobalVars holds flags that the in-game scripts share.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Static flags shared by many components; as statics they keep their values across scene loads.
/// </summary>
public static class GlobalVars
{
	public static bool inPause = false;
	/// <summary>
	/// True while the mosaic puzzle is on screen; it hides the quest counter and blocks TouchAction
	/// taps.
	/// </summary>
	public static bool playVideo = false;
	public static int interest = 1;
	
}

public class MainMenu : MonoBehaviour
{
	
	GUISkin myskin;
	int currWind;
	int w;
	int h;
	int bh;
	/// <summary>
	/// Clicks counted in the bottom-left corner of the about panel; only Start resets it, so the
	/// music swap fires once per scene load.
	/// </summary>
	int times;
	
	public Texture logo;
	
	public GUISkin skin;
	
	public AudioClip pashalkaMusic;
	
	int selGridInt;
	string temp;
	
	/// <summary>
	/// Labels by slot: 0 play, 1 options, 2 about, 3 quit, 4 language prompt, 5 back, 6-9 graphics
	/// words. The 10 passed here sets only capacity, so ten entries must already exist before
	/// setupLanguage assigns by index.
	/// </summary>
	public List <string> strings = new List <string>(10);
	bool[] toggles = new bool[4];
	
	public List <Texture2D> butTextures = new List<Texture2D>();
	public List <Texture2D> butTexturesPressed = new List<Texture2D>();
	
	
	
	
	
	// Use this for initialization
	void Start()
	{
		w = Screen.width;
		h = Screen.height;
		times = 0;
		
		// Integer division: for h = 720, 720/3 = 240, *2 = 480, /4 = 120, so four buttons stacked
		// from h/3 = 240 end at 720 and fill the lower two thirds.
		bh = h/3*2/4;
		
		currWind = 0;

		setupLanguage();

		Debug.Log("Thi ");
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	
	void OnGUI()
	{
		GUI.skin = skin;

		if(currWind == 0)
		{
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/4, 0, Screen.width/2, Screen.height/3), logo);

			// The shared skin's button backgrounds are swapped before each button, and the last
			// pair set here stays on the skin, so buttons on the other panels draw with the quit
			// textures.
			skin.button.normal.background = butTextures[0];
			skin.button.active.background = butTexturesPressed[0];
			if(GUI.Button(new Rect(w/3, h/3, w/3, bh), strings[0]))
			{
				// Scene 1 reads "nextLoad" to pick the scene to load, so the key is stored before
				// the load.
				PlayerPrefs.SetInt("nextLoad", 2);
				Application.LoadLevel(1);
			}

			skin.button.normal.background = butTextures[1];
			skin.button.active.background = butTexturesPressed[1];
			if(GUI.Button(new Rect(w/3, h/3+bh, w/3, bh), strings[1]))
			{
				currWind = 2;
			}
			
			skin.button.normal.background = butTextures[2];
			skin.button.active.background = butTexturesPressed[2];
			if(GUI.Button(new Rect(w/3, h/3+2*bh, w/3, bh), strings[2]))
			{
				currWind = 1;
			}
			
			skin.button.normal.background = butTextures[3];
			skin.button.active.background = butTexturesPressed[3];
			if(GUI.Button(new Rect(w/3, h/3+3*bh, w/3, bh), strings[3]))
			{
				Application.Quit();
			}
		}

		if(currWind == 1)
		{
			GUI.Label(new Rect(w/6, h/5, w-2*w/6, 500), "Developer, 3D Modelling, programming, idea, director: John Doe. Art department: Jane Doe.");

			if(GUI.Button(new Rect(w-w/3, h-bh-10, w/3, bh), strings[5]))
			{
				currWind = 0;
			}

			// Mouse coordinates start at the bottom-left, so this counts left clicks within 20
			// pixels of that corner; the tenth swaps the audio clip, and the times <= 9 guard
			// stops counting after it.
			if(Input.GetMouseButtonDown(0) && times <= 9)
			{
				if(Input.mousePosition.x < 20 && Input.mousePosition.y < 20)
				{
					times ++;
					if(times > 9)
					{
						GetComponent<AudioSource>().Stop();
						GetComponent<AudioSource>().clip = pashalkaMusic;
						GetComponent<AudioSource>().Play();
					}
				}
			}
			
		}

		// Checked before panel 2, so confirming here switches to options and the options block
		// draws in the same OnGUI pass.
		if(currWind == 3)
		{
			GUI.Label(new Rect(50, 50, 500, 500), strings[4]);
			// Order must match the codes in setupLanguage, since the selected index is saved as
			// the language code.
			string[] array = {"English", "Deutsch", "Español", "Русский", "Українська", "中國", "日本人"};
			GUILayout.BeginArea(new Rect(Screen.width/5, Screen.height/5, 1000, 1000));
			selGridInt = GUILayout.SelectionGrid(selGridInt, array, 1, "toggle");
			GUILayout.EndArea();

			if(GUI.Button(new Rect(w/3, h-bh-10, w/3, bh), strings[5]))
			{
				switch(selGridInt)
				{
				case 0:
					PlayerPrefs.SetInt("language", 0);
					break;
				case 1:
					PlayerPrefs.SetInt("language", 1);
					break;
				case 2:
					PlayerPrefs.SetInt("language", 2);
					break;
				case 3:
					PlayerPrefs.SetInt("language", 3);
					break;
				case 4:
					PlayerPrefs.SetInt("language", 4);
					break;
				case 5:
					PlayerPrefs.SetInt("language", 5);
					break;
				case 6:
					PlayerPrefs.SetInt("language", 6);
					break;

				}
				setupLanguage();

				currWind = 2;
			}

	
		}
		
		if(currWind == 2)
		{
			if(GUI.Button(new Rect(Screen.width/4, Screen.height - 3*(Screen.height/6), Screen.width/4, Screen.height/6), "LANGUAGE"))
			{
				currWind = 3;
			}
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/8, Screen.height - Screen.height/6, Screen.width/4, Screen.height/6), strings[5]))
			{
				currWind = 0;
			}
		}
	}
	
	public void setupLanguage()
	{
		// GetInt returns 0 when the key was never saved, so a first run shows English. Codes
		// outside 0-6 match no branch and leave strings unchanged.
		if(PlayerPrefs.GetInt("language") == 0)
		{
			for(int i = 0; i < toggles.Length; i++)
			{
				toggles[i] = false;
			}
			toggles[0] = true;
			
			strings[0] = "Play";
			strings[1] = "Options";
			strings[2] = "About";
			strings[3] = "Quit";
			strings[4] = "Select language:";
			strings[5] = "Back";
			strings[6] = "Graphic:";
			strings[7] = "Fastest";
			strings[8] = "Normal";
			strings[9] = "Beautiful";
		}
		if(PlayerPrefs.GetInt("language") == 3)
		{
			for(int i = 0; i < toggles.Length; i++)
			{
				toggles[i] = false;
			}
			toggles[1] = true;
			
			strings[0] = "Играть";
			strings[1] = "Настройки";
			strings[2] = "Об игре";
			strings[3] = "Выйти";
			strings[4] = "Выбрать язык:";
			strings[5] = "Назад";
			strings[6] = "Графика:";
			strings[7] = "Быстро";
			strings[8] = "Нормально";
			strings[9] = "Красиво";
		}
		if(PlayerPrefs.GetInt("language") == 4)
		{
			for(int i = 0; i < toggles.Length; i++)
			{
				toggles[i] = false;
			}
			toggles[2] = true;
			
			strings[0] = "Грати";
			strings[1] = "Налаштування";
			strings[2] = "Про ігру";
			strings[3] = "Вийти";
			strings[4] = "Змінити мову:";
			strings[5] = "Назад";
			strings[6] = "Графіка:";
			strings[7] = "Швидка";
			strings[8] = "Звичайна";
			strings[9] = "Красива";
		}
		else if(PlayerPrefs.GetInt("language") == 5)
		{
			strings[0] = "玩";
			strings[1] = "設置";
			strings[2] = "大約";
			strings[3] = "登出";
			strings[4] = "選擇你的語言：";
			strings[5] = "背部";
			strings[6] = "圖像";
			strings[7] = "最快";
			strings[8] = "正常";
			strings[9] = "美麗";
		}
		else if(PlayerPrefs.GetInt("language") == 1)
		{
			strings[0] = "Spielen";
			strings[1] = "Optionen";
			strings[2] = "Über";
			strings[3] = "Beenden";
			strings[4] = "Sprache ändern:";
			strings[5] = "Zurück";
			strings[6] = "Graphic:";
			strings[7] = "Schnellste";
			strings[8] = "Normal";
			strings[9] = "Schön";
		}
		else if(PlayerPrefs.GetInt("language") == 2)
		{
			strings[0] = "Jugar";
			strings[1] = "Opciones";
			strings[2] = "Acerca de";
			strings[3] = "Dejar";
			strings[4] = "Cambiar idioma:";
			strings[5] = "Atrás";
			strings[6] = "Gráfico:";
			strings[7] = "Más rápido";
			strings[8] = "Normalidad";
			strings[9] = "Bonito";
		}
		else if(PlayerPrefs.GetInt("language") == 6)
		{
			strings[0] = "遊びます";
			strings[1] = "オプション";
			strings[2] = "について";
			strings[3] = "やめます";
			strings[4] = "言語の変更:";
			strings[5] = "バック";
			strings[6] = "グラフィック:";
			strings[7] = "最速";
			strings[8] = "ノーマル";
			strings[9] = "美しいです";
		}
	}
}
