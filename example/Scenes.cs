// The scenes, built in code: the objects, components and inspector values that the scene files
// would hold. Art and sound are blank placeholders with names.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	public static List<System.Action> all()
	{
		// The list index is the scene number that Engine.load and Application.LoadLevel take: 0
		// main menu, 1 loader, 2 level, 3 prologue. The tests start at 2.
		return new List<System.Action> { mainMenu, loader, level, prologue };
	}

	/// <summary>
	/// The name is what GUI.DrawTexture prints, as in "texture piece13".
	/// </summary>
	static Texture2D art(string name) { return new Texture2D(1, 1) { name = name }; }
	static AudioClip clip(string name) { return new AudioClip { name = name }; }
	static List<string> strings(params string[] s) { return new List<string>(s); }

	/// <summary>
	/// A bare object with no collider, for spawn points and markers that need only a place.
	/// </summary>
	static Transform at(string name, float x, float y, float z)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g.transform;
	}

	/// <summary>An object with a collider, which a tap or a trigger can meet.</summary>
	static GameObject thing(string name, float x, float y, float z, string tag = "Untagged")
	{
		// Comes with the stub's default collider, a sphere of radius 0.5 that rays and triggers
		// can meet.
		GameObject g = at(name, x, y, z).gameObject;
		g.tag = tag;
		g.AddComponent<Collider>();
		return g;
	}

	static void spawnAction(GameObject g, Spawner spawner, byte type)
	{
		// The type is handed to Spawner.ChangeSpawn unchanged.
		SpawnAction action = g.AddComponent<SpawnAction>();
		action.spawner = spawner;
		action.type = type;
	}

	static void mainMenu()
	{
		GameObject g = new GameObject("Main Menu");
		MainMenu menu = g.AddComponent<MainMenu>();
		// Ten null entries, so indexes 0 to 9 exist before anything sets them.
		menu.strings = new List<string>(new string[10]);
		menu.skin = new GUISkin();
		menu.logo = art("logo");
		// Each button's plain and pressed textures share an index.
		for(int i = 0; i < 4; i++)
		{
			menu.butTextures.Add(art("button" + i));
			menu.butTexturesPressed.Add(art("button" + i + " pressed"));
		}
		menu.pashalkaMusic = clip("pashalka");
		AudioSource music = g.AddComponent<AudioSource>();
		music.clip = clip("menu music");
		music.Play();
		g.AddComponent<TestGUI>();
	}

	static void loader()
	{
		new GameObject("Loader").AddComponent<loadLevel>();
	}

	static void prologue()
	{
		// Each language list holds the same two texts in the same order.
		Prologue p = new GameObject("Prologue").AddComponent<Prologue>();
		p.guiskin = new GUISkin();
		p.stringsEng = strings("The house is not empty.", "Next");
		p.stringsDeu = strings("Das Haus ist nicht leer.", "Weiter");
		p.stringsEsp = strings("La casa no está vacía.", "Siguiente");
		p.stringsRus = strings("Дом не пуст.", "Далее");
		p.stringsUkr = strings("Будинок не порожній.", "Далі");
		p.stringsChn = strings("房子不是空的。", "下一步");
		p.stringsJap = strings("家は空っぽではない。", "次へ");
	}

	static void level()
	{
		// Program's move command finds "Player" and "Player Camera" by these names.
		thing("Player", 0, 0, 0);
		GameObject eye = new GameObject("Player Camera");
		Camera playerCamera = eye.AddComponent<Camera>();
		eye.AddComponent<AudioSource>().clip = clip("ambient");
		eye.AddComponent<TouchAction>();
		eye.AddComponent<CameraEffects>();
		// A plain marker, distinct from the lowercase "samantha" prefab, because Find matches
		// names exactly.
		at("Samantha", 0, 0, -30);
		new GameObject("gameOverCamera").AddComponent<Camera>();

		MenuInGame menu = new GameObject("Menu").AddComponent<MenuInGame>();
		menu.guiskin = new GUISkin();
		menu.stringsEng = strings("Resume", "Exit");
		menu.stringsDeu = strings("Weiter", "Beenden");
		menu.stringsSp = strings("Continuar", "Salir");
		menu.stringsRus = strings("Продолжить", "Выйти");
		menu.stringsUkr = strings("Продовжити", "Вийти");
		menu.stringsChn = strings("繼續", "退出");
		menu.stringsJap = strings("再開", "終了");

		// The quest: two pieces, hidden until the chest starts it.
		new GameObject("InventoryMaster").AddComponent<InventoryManager>();
		GameObject master = new GameObject("QuestMaster");
		QuestManager quests = master.AddComponent<QuestManager>();
		quests.guiskin = new GUISkin();
		Quest quest = master.AddComponent<Quest>();
		quest.nameItem = "Mosaic pieces";
		quest.maxCount = 2;
		// The only quest, id 0. QuestCondition and QuestAction2 leave questId at 0, so both refer
		// to it.
		quests.quests = new List<Quest> { quest };
		for(int i = 1; i <= 2; i++)
		{
			GameObject piece = thing("piece" + i, 8 + 2 * i, 0, 3, "takeObject");
			TakeObject take = piece.AddComponent<TakeObject>();
			take.type = TakeObject.Type.ForQuest;
			take.nameThis = piece.name;
			// While inactive, GameObject.Find and the raycast colliders skip the piece until the
			// quest shows it.
			piece.SetActive(false);
			quest.hidenObjects.Add(piece);
		}
		// Straight ahead of the player and the camera at the origin, so a centred tap meets it.
		TakeObject key = thing("key", 0, 0, 3, "takeObject").AddComponent<TakeObject>();
		key.type = TakeObject.Type.ToInv;
		key.nameThis = "key";
		new GameObject("LeftTouchPad");
		new GameObject("RightTouchPad");

		// The spawner and its creature, a prefab kept out of the scene.
		GameObject samantha = new GameObject("samantha", false);
		samantha.AddComponent<SamBehaviour>();
		samantha.AddComponent<NavMeshAgent>();
		samantha.AddComponent<AudioSource>().clip = clip("steps");
		Spawner spawner = new GameObject("Spawner").AddComponent<Spawner>();
		spawner.guiskin = new GUISkin();
		spawner.catchAudio = clip("catch");
		spawner.samantha = samantha;
		// The first list's points lie at height -3 and the second list's at height 0.
		spawner.points1 = new List<Transform> { at("point", 0, -3, 15), at("point", 0, -3, -20) };
		spawner.points2 = new List<Transform> { at("point", 0, 0, 12), at("point", 0, 0, -25), at("point", 40, 0, 20) };

		// The mosaic, opened from the chest once the quest is done; solving it stops the creature.
		GameObject board = new GameObject("Mosaic");
		MosaicGame mosaic = board.AddComponent<MosaicGame>();
		// Stays off until MosaicAction switches to it.
		board.AddComponent<Camera>().enabled = false;
		mosaic.grid = art("grid");
		for(int i = 0; i < 16; i++) mosaic.textures[i] = art("piece" + i);
		// Solving the mosaic runs the board's Actions, which hand type 1 to the spawner.
		spawnAction(board, spawner, 1);

		// A tap at x 20 reaches the chest. While quest 0 is open, QuestAction2 starts it; once the
		// quest is done, MosaicAction opens the board.
		GameObject chest = thing("chest", 20, 0, 3, "touchObject");
		chest.AddComponent<TouchObject>();
		QuestCondition done = chest.AddComponent<QuestCondition>();
		done.questMaster = quests;
		chest.AddComponent<QuestAction2>().questMaster = quests;
		MosaicAction open = chest.AddComponent<MosaicAction>();
		open.mosaic = mosaic;
		open.playerCamera = playerCamera;

		GameObject lever = thing("lever", 30, 0, 3, "lever");
		lever.AddComponent<Lever>();
		spawnAction(lever, spawner, 1);

		GameObject zone = thing("zone", 40, 0, 0);
		zone.GetComponent<Collider>().isTrigger = true;
		// The player's collider overlaps the zone within 1 + 0.5 = 1.5 units, for example at x 39.
		zone.GetComponent<Collider>().radius = 1;
		zone.AddComponent<TriggerObject>();
		spawnAction(zone, spawner, 0);
	}
}
