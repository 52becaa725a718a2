/*
 * Builds each level's objects in code and registers the builders by level name with the player.
 * The menu, options, game and help levels get their objects; the credit level gets none. At places
 * every object at its own (x, z) spot, so Tap can find an object by name and queue a touch at that
 * spot. Placeholders and Textures fill texture and clip fields with blank objects named after the
 * field, so tests can read back which one is showing. The builders only create objects; their
 * scripts wake on the player's next frame.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the game's scenes in code, as the engine would from its scene files, with the public
/// fields set as the inspector would. Every texture and clip is a blank placeholder named after its
/// field, and every tappable object stands at a spot of its own.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Player.levels["_menu"] = MainMenu;
		Player.levels["options"] = Options;
		Player.levels["game"] = Game;
		Player.levels["help"] = Help;
		// An empty builder, which tests load as a bare level before adding a single script to it.
		Player.levels["credit"] = delegate { };
	}

	/// <summary>
	/// Queues a touch at the active object's position and plays one frame; false when there is none.
	/// </summary>
	public static bool Tap(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null) return false;
		// The screen point is the object's x and z, with y dropped. True is returned once the
		// object is found, whether or not anything reacts to the touch.
		Player.Tap(new Vector2(target.transform.position.x, target.transform.position.z));
		Player.Frame();
		return true;
	}

	public static void MainMenu()
	{
		GameObject menuObject = new GameObject("Menu");
		Menu menu = Placeholders(menuObject.AddComponent<Menu>());
		menuManager manager = menuObject.AddComponent<menuManager>();
		menuObject.AddComponent<AdManager>().index = 0;
		menuObject.AddComponent<LanguageManager>();
		menuObject.AddComponent<stringTable_EN>();
		menuObject.AddComponent<stringTable_DE>();
		menuObject.AddComponent<stringTable_TH>();
		menuObject.AddComponent<stringTable_FA>();
		menuObject.AddComponent<AudioSource>();

		// Five buttons in one column at x -2, stepping down in z from 3 by 1.5: i = 4 gives 3 - 6
		// = -3. finalPositionX repeats that x for each of them.
		manager.menuButtons = new GameObject[5];
		for (int i = 0; i < 5; i++)
			manager.menuButtons[i] = At("Button_" + (i + 1), -2, 3 - 1.5f * i);
		manager.finalPositionX = new float[] { -2, -2, -2, -2, -2 };
		manager.logos = new GameObject[] { At("Logo_1", 6, 8), At("Logo_2", 8, -7) };
		// These fields refer to the same objects as the manager's list, so Button_1 is both the
		// start button and the first button to slide in.
		menu.startBtn = manager.menuButtons[0];
		menu.start2Btn = manager.menuButtons[1];
		menu.helpBtn = manager.menuButtons[2];
		menu.aboutBtn = manager.menuButtons[3];
		menu.optionsBtn = manager.menuButtons[4];

		// Only placed here with no script. MenuTests expects a tap on Button_BG_1P or Button_BG_2P
		// to act as Button_1 or Button_2.
		At("Button_BG_1P", 2, 3);
		At("Button_BG_2P", 2, 1.5f);
		menu.moreGamesButton = At("MoreGamesButton", 2, 0);
		menu.freeIcon = At("FreeIcon", 2, -1.5f);
		At("support", 2, -3);
		At("RESET", 4, 3);
		// The object's name and its component's name are spelt differently; Tap and Find use the
		// object's name.
		At("JaavidIran", 4, 1.5f).AddComponent<JavidIran>();
	}

	public static void Options()
	{
		GameObject optionsObject = new GameObject("Options");
		// Every public Texture2D and AudioClip field of optionsManager gets a blank object named
		// after its field.
		optionsManager options = Placeholders(optionsObject.AddComponent<optionsManager>());
		optionsObject.AddComponent<AudioSource>();

		options.soundBTN = At("BTN_sound", -4, 3);
		options.gfxBTN = At("BTN_gfx", -4, 1.5f);
		options.bgNextBTN = At("BTN_next", -2, 3);
		options.bgPrevBTN = At("BTN_prev", -2, 1.5f);
		options.langNextBTN = At("BTN_L_next", 0, 3);
		options.langPrevBTN = At("BTN_L_prev", 0, 1.5f);
		options.autoBTN = At("BTN_movementAuto", 2, 3);
		options.manualBTN = At("BTN_movementManual", 2, 1.5f);
		At("OK_Btn", 4, 3);
		options.lockPlane = At("LockPlane", -2, -3);
		options.bgPreviewPlane = At("BG_Preview", -4, -3);
		options.langPreviewPlane = At("Lang_Preview", 0, -3);

		// The names carry the index, for example "bgTextures[2]", which OptionsTests read back to
		// tell which entry is showing.
		options.soundBtnTextures = Textures("soundBtnTextures", 2);
		options.gfxBtnTextures = Textures("gfxBtnTextures", 2);
		options.movementCheckTextures = Textures("movementCheckTextures", 2);
		options.bgTextures = Textures("bgTextures", 5);
		options.langTextures = Textures("langTextures", 4);
		// Indices into the five backgrounds. OptionsTests expects index 4 to show the lock plane
		// and leave the saved bgIndex unchanged.
		options.lockedBGs = new int[] { 3, 4 };
	}

	public static void Game()
	{
		hudManagaer hud = new GameObject("HUD").AddComponent<hudManagaer>();
		hud.pauseHolder = At("PauseHolder", 0, 6);
		// Parented to HUD, so HudTests read its localPosition relative to HUD.
		hud.pauseHolder.transform.parent = hud.transform;
		hud.pausePlane = At("PausePlane", 0, 8);

		new GameObject("AdManager").AddComponent<AdManager>().index = 1;

		// Four columns by two rows make eight tiles; EffectTests expects a tiling of (0.25, 0.5).
		AnimatedTextureUV sheet = At("SpriteSheet", -4, 3).AddComponent<AnimatedTextureUV>();
		sheet.uvAnimationTileX = 4;
		sheet.uvAnimationTileY = 2;
		AnimatedTextureUV_delay sheetOnce = At("SpriteSheetOnce", -2, 3).AddComponent<AnimatedTextureUV_delay>();
		sheetOnce.uvAnimationTileX = 4;
		sheetOnce.uvAnimationTileY = 2;
		sheetOnce.isDelayNeeded = true;

		At("SelectionCircle", 2, 3).AddComponent<selectionCircle>();

		// The game's spawner sets the point before the star wakes.
		starPrize.point = 5;
		// point is static, so the 5 set above is what every star added afterwards sees;
		// EffectTests expects the star's text to read "5".
		starPrize star = At("Star", 4, -4).AddComponent<starPrize>();
		star.child3DText = new GameObject("StarText");
		star.child3DText.transform.parent = star.transform;
		star.child3DText.AddComponent<TextMesh>();

		// The waypoints' spots are taken as offsets from the path holder once they are its children.
		Transform path = At("Path", -6, 0).transform;
		At("Waypoint_1", 0, 1).transform.parent = path;
		At("Waypoint_2", 0, 2).transform.parent = path;
		// The chaser starts at (-6, -6) and the victim at (-4, -3); EffectTests expects it to
		// collect Waypoint_1 and Waypoint_2 in child order.
		preciseMover chaser = At("Chaser", -6, -6).AddComponent<preciseMover>();
		chaser.victim = At("Victim", -4, -3);
		chaser.motherHolder = path;

		At("Spark", 6, 0).AddComponent<selfDestroy>();
	}

	public static void Help()
	{
		new GameObject("AdManager").AddComponent<AdManager>().index = 4;
	}

	/// <summary>
	/// Every object sits at y 0, so x and z alone lay out the scene.
	/// </summary>
	static GameObject At(string name, float x, float z)
	{
		GameObject placed = new GameObject(name);
		placed.transform.position = new Vector3(x, 0, z);
		return placed;
	}

	static T Placeholders<T>(T script)
	{
		// GetFields() gives only public fields, and only of the static type T. Only fields typed
		// exactly Texture2D or AudioClip are filled; arrays and base types are skipped.
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType == typeof(Texture2D))
				field.SetValue(script, new Texture2D { name = field.Name });
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip { name = field.Name });
		return script;
	}

	/// <summary>
	/// Gives count blank textures named field[0] through field[count - 1].
	/// </summary>
	static Texture2D[] Textures(string field, int count)
	{
		Texture2D[] textures = new Texture2D[count];
		for (int i = 0; i < count; i++)
			textures[i] = new Texture2D { name = field + "[" + i + "]" };
		return textures;
	}
}
