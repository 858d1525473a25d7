using UnityEngine;

/// <summary>
/// Full-screen mini-game drawn with OnGUI on a 4x4 grid. When every piece sits in its own cell,
/// every Action on this GameObject runs and the game closes.
/// </summary>
public class MosaicGame : MonoBehaviour
{
	
// Camera
	Camera gameCamera;
	Camera playerCamera;

//textures
	public Texture  grid;
	public Texture[] textures = new Texture[16];
	
	bool isPlaying = false;

	//позиции кавадратиков пазла
	int partH;
	/// <summary>
	/// Cell index where each piece starts, row-major (4*row + col). Piece i is drawn with
	/// textures[i].
	/// </summary>
	int[] startPattern = {5,15,10,1,8,2,6,14,3,12,7,13,0,11,9,4};
	/// <summary>
	/// Cell each piece sits in: its start cell, then the cell it was last dropped into, or -1 from
	/// its lifting until it snaps into a cell. The puzzle counts as solved only when
	/// currPattern[i] == i for all 16 pieces.
	/// </summary>
	int[] currPattern = new int[16];
	/// <summary>
	/// A cell can receive a dropped piece only while its flag is true.
	/// </summary>
	bool[] isFreeSquare = new bool[16];

//массивы позиций пазла и текстур
	Vector2[] parts = new Vector2[16];
	Rect[] squares = new Rect[16];
	
	bool isSelected = false;
	int selected = -1;

	GameObject moveJoy;
	GameObject lookJoy;

	// Use this for initialization
	void Start ()
	{
	// находим джойстики
		moveJoy = GameObject.Find("LeftTouchPad");
		lookJoy = GameObject.Find("RightTouchPad");
	// инициализируем камеры
		gameCamera = GetComponent<Camera>();
		// Cell side in pixels is a quarter of the screen height, so the grid is a square as tall
		// as the screen. For example, 1080 px high gives 270 px cells.
		partH = Screen.height / 4;
		playerCamera = GameObject.Find("Player Camera").GetComponent<Camera>();
		
	// создаем "расположение" правильного паззла
		for (int i = 0; i < 4; i++) 
		{
			for (int j = 0; j < 4; j++)
			{
				squares[4*i + j].width = partH;
				squares[4*i + j].height = partH;
				squares[4*i + j].x = j*partH;
				squares[4*i + j].y = i*partH;
			}
		}

	// делаем все квадрактики пустыми
		for(int i = 0; i < isFreeSquare.Length; i++)
		{
			isFreeSquare[i] = true;
		}

		for(int i = 0; i < parts.Length; i++)
		{
			Debug.Log(i);
			// A piece's centre is its cell corner plus half a cell. With 270 px cells, cell 5 (row
			// 1, col 1) puts the centre at (405, 405).
			parts[i].x = squares[startPattern[i]].x + partH/2;
			parts[i].y = squares[startPattern[i]].y + partH/2;
			currPattern[i] = startPattern[i];
			isFreeSquare[startPattern[i]] = false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{

   if (isPlaying)
    {
		// проверяем нажата ли клавиша выхода из мини-игры
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			EndMosaicGame();
		}

		// проверяем выбран ли какой-нибудь квадратик
		if (!isSelected) 
		{
			if(Input.GetMouseButton(0))
			{
				// проверяем какой выбран
				for (int i = 0; i < parts.Length; i++)
				{
					// GUI y grows downward while mouse y grows upward, hence Screen.height -
					// mousePosition.y.
					if(Input.mousePosition.x > parts[i].x - partH/2)
					{
						if(Input.mousePosition.x < parts[i].x + partH/2)
						{
							if(Screen.height - Input.mousePosition.y > parts[i].y - partH/2)
							{
								if(Screen.height - Input.mousePosition.y < parts[i].y + partH/2)
								{
									// это означает, что какой-то квадрат выбран
									selected = i;
									isSelected = true;
								}
							}
						}
					}
				}


				// The cell that the lifted piece sits in is marked free again so the piece can be
				// dropped back into it. A piece that was dropped where it could not snap frees none.
				if(selected != -1)
				{
					for (int i = 0; i < 4; i++) 
					{
						for (int j = 0; j < 4; j++)
						{
							if(parts[selected].x > squares[i*4 + j].x && parts[selected].x < squares[i*4 + j].x + partH)
							{
								if(parts[selected].y > squares[i*4 + j].y && parts[selected].y < squares[i*4 + j].y + partH && currPattern[selected] == i*4 + j)
								{
									// делаем клетку пустой
									isFreeSquare[i*4 + j] = true;
									break;
								}
							}
						}
					}
					currPattern[selected] = -1;
				}
			}
		}
		// если какой-то квадрат выбран, то двигаем его
		else
		{

			if(selected != -1)
			{
				parts[selected].x = Input.mousePosition.x;
				parts[selected].y = Screen.height - Input.mousePosition.y;
		
	
			// On release, the piece snaps to the cell under its centre only if that cell is free.
			// Otherwise it stays where it was released.
			if(Input.GetMouseButtonUp(0))
			{
			// проверяем какую клетку он ввыбрал
				for (int i = 0; i < 4; i++) 
				{
				for (int j = 0; j < 4; j++)
				{
					if(parts[selected].x > squares[i*4 + j].x && parts[selected].x < squares[i*4 + j].x + partH)
					{
						if(parts[selected].y > squares[i*4 + j].y && parts[selected].y < squares[i*4 + j].y + partH)
						{
							if(isFreeSquare[i*4 + j])
							{
								parts[selected].x = squares[i*4 + j].x + partH/2;
								parts[selected].y = squares[i*4 + j].y + partH/2;
								isFreeSquare[i*4 + j] = false;
								currPattern[selected] = 4 * i + j;
							}
							// This break leaves only the column loop; the row loop keeps going.
							break;
						}
					}
				}
				}


				
				// Selection is cleared before the solved check, so the next press picks a new
				// piece.
				selected = -1;
				isSelected = false;

				Debug.Log(checkMosaic());
				if(checkMosaic())
				{
					
					// Completion hooks: all Action components on this GameObject run before the
					// mini-game closes.
					Action[] actions = GetComponents<Action>();
					foreach(Action act in actions)
					{
						act.StartAction();
					}
					
					EndMosaicGame();
				}

			}
			}
		}
		

			
		}

	}

	public bool checkMosaic()
	{
		int checkingCounter = 0;
		for(int i = 0; i < currPattern.Length; i++)
		{
			if(currPattern[i] == i)
			{
				checkingCounter ++;
			}
		}
		
		Debug.Log(checkingCounter);
		if(checkingCounter == 16) return true;
		return false;
	}

	/// <summary>
	/// Hides the touch pads and sets playVideo, which turns off the quest HUD and tap raycasts
	/// while the puzzle is open.
	/// </summary>
	public void StartGame()
	{
		isPlaying = true;

		moveJoy.SetActive(false);
		lookJoy.SetActive(false);

		GlobalVars.playVideo = true;
	}

	/// <summary>
	/// Restores the player camera and touch pads and clears playVideo. Escape also reaches this
	/// without solving.
	/// </summary>
	public void EndMosaicGame()
	{
		playerCamera.enabled = true;
		gameCamera.enabled = false;
		isPlaying = false;

		GlobalVars.playVideo = false;

		moveJoy.SetActive(true);
		lookJoy.SetActive(true);
	}

	public void OnGUI()
	{
		if(isPlaying)
		{
			// The grid backdrop is a 4*partH square at the top-left corner.
			GUI.DrawTexture(new Rect(0,0,partH*4,partH*4), grid);

			for(int i = 0; i < parts.Length; i++)
			{
				GUI.DrawTexture(new Rect(parts[i].x-partH/2, parts[i].y-partH/2, partH, partH), textures[i]);
			}
		}
	}
}
