/*
 * Host registers Build as the engine's scene hook, and Build prints the scene's name and then runs
 * that scene's builder, while Persistent adds the two objects that last across scenes. Each
 * builder makes named objects through the small helpers, gives labels a Renderer and a TextMesh,
 * and gives buttons a collider and one script. It then stores the new components in the public
 * fields of that scene's loop script and of the buttons that must reach a panel or a label. The
 * object names matter as much as the fields, because scripts find some objects by name, as
 * GameLoop does with MainObject and AllCubes.
 */
using System;
using UnityEngine;

/// <summary>
/// Builds each scene in code, as the scene files would hold it: the objects and names that the
/// scripts look up, their components and their Inspector values. Art is a blank placeholder. A
/// screen point is the world point of the same x and y, so a button at x, y is tapped there.
/// </summary>
public static class Scenes
{
	public static void Build(string scene)
	{
		// The name is printed before any object is made, so in the output each scene's lines begin
		// with it.
		Console.WriteLine("Scene " + scene);
		switch (scene)
		{
		case "SelectLanguage":
			SelectLanguage();
			break;
		case "Loading":
			Camera();
			Make("Loading", null, 0, 0).AddComponent<Load>();
			break;
		case "CrossPromo":
			Camera();
			Label(Button<CrossPromo>("InstallButton", null, -3, -3)).text = "Install";
			Label(Button<CrossPromo>("MaybeLaterButton", null, 3, -3)).text = "Maybe later";
			break;
		case "MainMenu":
			MainMenu();
			break;
		case "Help":
			Help();
			break;
		case "LevelSelect":
			LevelSelect();
			break;
		case "Game":
			Game();
			break;
		case "CharacterTable":
			Camera();
			Make("CharacterTable", null, 0, 0).AddComponent<CharacterTable>();
			break;
		// An unknown name prints a line and adds no objects.
		default:
			Console.WriteLine("No scene " + scene);
			break;
		}
	}

	/// <summary>
	/// The music and the ads manager, made once at launch; their scripts keep them across scenes.
	/// </summary>
	public static void Persistent()
	{
		// The AudioSource goes on the object named Soundtrack because the SelectLanguage builder
		// finds it by that name to fill msc.
		GameObject soundtrack = Make("Soundtrack", null, 0, 0);
		soundtrack.AddComponent<AudioSource>();
		soundtrack.AddComponent<Soundtrack>();
		// GameLoop calls OAM.ViewInterstitial statically after each won or failed round.
		Make("AdsManager", null, 0, 0).AddComponent<OAM>();
	}

	/// <summary>
	/// The parent is set before the position, so x, y and z are read in the parent's space.
	/// </summary>
	static GameObject Make(string name, Transform parent, float x, float y, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// The z of -0.1 puts a label slightly nearer the camera, which sits at z -16.98, than a button
	/// at z 0 with the same x and y.
	/// </summary>
	static TextMesh Text(string name, Transform parent, float x, float y)
	{
		return Label(Make(name, parent, x, y, -0.1f).transform);
	}

	/// <summary>
	/// When this Renderer is disabled, Host's show prints " hidden" instead of the label's text.
	/// </summary>
	static TextMesh Label(Component on)
	{
		on.gameObject.AddComponent<Renderer>();
		return on.gameObject.AddComponent<TextMesh>();
	}

	/// <summary>
	/// The component T is returned so that the caller can wire its fields, and Label on that
	/// component puts the caption on the button's own object.
	/// </summary>
	static T Button<T>(string name, Transform parent, float x, float y) where T : Component
	{
		GameObject go = Make(name, parent, x, y);
		go.transform.localScale = new Vector3(4, 1, 1);
		go.AddComponent<Collider>();
		return go.AddComponent<T>();
	}

	static GameObject Camera()
	{
		GameObject camera = Make("Main Camera", null, 0, 0, -16.98f);
		camera.AddComponent<UnityEngine.Camera>();
		return camera;
	}

	/// <summary>
	/// Only a name is set on this font and on the material below; GameLoop puts both on each of its
	/// text meshes when the language is 1.
	/// </summary>
	static Font JapaneseFont()
	{
		Font font = new Font();
		font.name = "JapaneseFont";
		return font;
	}

	static Material JapaneseFontMaterial()
	{
		Material material = new Material();
		material.name = "JapaneseFontMaterial";
		return material;
	}

	static void SelectLanguage()
	{
		Camera();
		GameObject start = Make("SelectLanguage", null, 0, 0);
		// Persistent must have made Soundtrack before this runs, or Find returns null and the
		// GetComponent call throws.
		start.AddComponent<SelectLanguage>().msc = GameObject.Find("Soundtrack").GetComponent<AudioSource>();
		start.AddComponent<PushNotificationHandler>();
		string[] flags = { "Flag_UKUS", "Flag_JP", "Flag_ES", "Flag_DE", "Flag_HU", "Flag_FR", "Flag_IT" };
		// Each flag gets x = -9 + 3i, so Flag_UKUS sits at -9, Flag_JP at -6 and Flag_IT at 9, and
		// the 2 by 1.5 scale replaces the 4 by 1 scale that Button set.
		for (int i = 0; i < flags.Length; i++)
			Button<OnClick>(flags[i], null, -9 + 3 * i, 0).transform.localScale = new Vector3(2, 1.5f, 1);
	}

	static void MainMenu()
	{
		Camera();
		MenuLoop menu = Make("MenuLoop", null, 0, 0).AddComponent<MenuLoop>();
		menu.japaneseFont = JapaneseFont();
		menu.japaneseFontMaterial = JapaneseFontMaterial();
		// The four main labels are separate objects at the same x and y as the buttons made below
		// (y 3, 1.5, 0 and -1.5), so hiding a label leaves its button in place.
		menu.newGameGUI = Text("NewGameButtonText", null, 0, 3);
		menu.resumeGameGUI = Text("ResumeGameButtonText", null, 0, 1.5f);
		menu.optionsGUI = Text("OptionsButtonText", null, 0, 0);
		menu.creditsGUI = Text("CreditsButtonText", null, 0, -1.5f);

		// Panels wait at z 30 until a button brings one to the front.
		Transform newGameBg = Make("NewGameBackground", null, 0, 0, 30).transform;
		menu.newGameRUSureGUI = Text("NewGameQuestionText", newGameBg, 0, 2);
		menu.newGameYesGUI = Label(Button<NewGameYesButton>("NewGameYesButton", newGameBg, -3, -1));
		menu.newGameNoGUI = Label(Button<NewGameNoButton>("NewGameNoButton", newGameBg, 3, -1));

		Transform difficultyBg = Make("DifficultyBackground", null, 0, 0, 30).transform;
		menu.difficultySelectDiffGUI = Text("SelectDifficultyText", difficultyBg, 0, 3);
		menu.difficultyEasyGUI = Label(Button<DifficultyEasyButton>("EasyButton", difficultyBg, 0, 1.5f));
		menu.difficultyNormalGUI = Label(Button<DifficultyNormalButton>("NormalButton", difficultyBg, 0, 0));
		menu.difficultyHardGUI = Label(Button<DifficultyHardButton>("HardButton", difficultyBg, 0, -1.5f));
		// Of the difficulty buttons, only Cancel is kept in a variable, because it alone also gets
		// the panel and the main labels.
		DifficultyCancelButton cancel = Button<DifficultyCancelButton>("DifficultyCancelButton", difficultyBg, 0, -3);
		menu.difficultyCancelGUI = Label(cancel);
		cancel.dBg = difficultyBg;

		Transform optionsBg = Make("OptionsBackground", null, 0, 0, 30).transform;
		OptionsMusicButton music = Button<OptionsMusicButton>("MusicButton", optionsBg, 0, 1.5f);
		// The chained assignment gives MenuLoop and the music button one shared TextMesh, so a
		// change written through either shows on the same label.
		menu.optionsMusicGUI = music.omGUI = Label(music);
		OptionsSoundsButton sounds = Button<OptionsSoundsButton>("SoundsButton", optionsBg, 0, 0);
		menu.optionsSoundsGUI = sounds.osGUI = Label(sounds);
		menu.optionsBackGUI = Label(Button<OptionsBackButton>("OptionsBackButton", optionsBg, 0, -1.5f));

		Transform creditsBg = Make("CreditsBackground", null, 0, 0, 30).transform;
		menu.creditsTextGUI = Text("CreditsText", creditsBg, 0, 1);
		menu.creditsBackGUI = Label(Button<CreditsBackButton>("CreditsBackButton", creditsBg, 0, -4));

		// NewGameButton gets the new-game panel and CreditsButton the credits panel; Resume and
		// Options get no references here.
		NewGameButton newGame = Button<NewGameButton>("NewGameButton", null, 0, 3);
		newGame.newGameBg = newGameBg;
		Button<ResumeGameButton>("ResumeGameButton", null, 0, 1.5f);
		Button<OptionsButton>("OptionsButton", null, 0, 0);
		CreditsButton credits = Button<CreditsButton>("CreditsButton", null, 0, -1.5f);
		credits.creditsBg = creditsBg;
		// The main labels are hidden while a panel is up, and shown again when it closes.
		newGame.mmNewGameText = credits.mmNewGameText = cancel.mmNewGameText = menu.newGameGUI;
		newGame.mmResumeGameText = credits.mmResumeGameText = cancel.mmResumeGameText = menu.resumeGameGUI;
		newGame.mmOptionsText = credits.mmOptionsText = cancel.mmOptionsText = menu.optionsGUI;
		newGame.mmCreditsText = credits.mmCreditsText = cancel.mmCreditsText = menu.creditsGUI;

		Make("AskForReview", null, 0, 0).AddComponent<AskForReviewHandler>();
		GameObject cube = Make("MenuCube", null, 6, -4);
		// RotateObject is pointed at the cube's own object.
		cube.AddComponent<RotateObject>().mainObject = cube;
	}

	static void Help()
	{
		Camera();
		HelpLoop help = Make("HelpLoop", null, 0, 0).AddComponent<HelpLoop>();
		help.japaneseFont = JapaneseFont();
		help.japaneseFontMaterial = JapaneseFontMaterial();
		help.helpGUI = Text("HelpText", null, -3, 2);
		help.helpContinueGUI = Label(Button<Continue>("ContinueButton", null, 0, -5));
		// A demo block that ClickArrow turns: a tap on the layer 9 arrow steps one way, on the
		// layer 10 arrow the other.
		Make("MainObject", null, 6, -1).AddComponent<ClickArrow>();
		// The arrows carry colliders but no script, so only their layers tell them apart.
		GameObject forward = Make("ArrowForward", null, 9, -1);
		forward.layer = 9;
		forward.AddComponent<Collider>();
		GameObject back = Make("ArrowBack", null, 3, -1);
		back.layer = 10;
		back.AddComponent<Collider>();
	}

	static void LevelSelect()
	{
		Camera();
		LevelSelectLoop loop = Make("LevelSelectLoop", null, 0, 0).AddComponent<LevelSelectLoop>();
		// There are nine entries, one per slot on a page, and index i belongs to SelectSlot(i +
		// 1), as LevelSelectLoop's nine-step loops expect.
		loop.levelNumberGUI = new TextMesh[9];
		loop.levelScoreGUI = new TextMesh[9];
		loop.lockGUI = new Renderer[9];
		loop.selectedGUI = new Renderer[9];
		Type[] slotTypes = { typeof(SelectSlot1), typeof(SelectSlot2), typeof(SelectSlot3), typeof(SelectSlot4), typeof(SelectSlot5),
			typeof(SelectSlot6), typeof(SelectSlot7), typeof(SelectSlot8), typeof(SelectSlot9) };
		for (int i = 0; i < 9; i++)
		{
			// The slots fill a 3 by 3 grid row by row from the top left: i = 4 gives x -6 + 1·6 =
			// 0 and y 4 - 1·3 = 1, and i = 8 gives x 6 and y -2.
			Transform slot = Make("SelectSlot" + (i + 1), null, -6 + i % 3 * 6, 4 - i / 3 * 3).transform;
			slot.localScale = new Vector3(4, 2, 1);
			slot.gameObject.AddComponent<Collider>();
			// AddComponent takes a Type here because each slot has its own script, so slotTypes
			// must stay in the same order as the names.
			slot.gameObject.AddComponent(slotTypes[i]);
			// The children inherit the slot's 4, 2, 1 scale, so LevelNumber1 at local (0, 0.4)
			// under the slot at (-6, 4) lands at world (-6, 4.8).
			loop.levelNumberGUI[i] = Text("LevelNumber" + (i + 1), slot, 0, 0.4f);
			loop.levelScoreGUI[i] = Text("LevelScore" + (i + 1), slot, 0, -0.4f);
			loop.lockGUI[i] = Make("Lock" + (i + 1), slot, 1.5f, 0, -0.2f).AddComponent<Renderer>();
			loop.selectedGUI[i] = Make("Selected" + (i + 1), slot, 0, 0, 0.2f).AddComponent<Renderer>();
		}
		Label(Button<PreviousPage>("PreviousPage", null, -11, 1)).text = "<";
		Label(Button<NextPage>("NextPage", null, 11, 1)).text = ">";
		Label(Button<StartGame>("StartGame", null, 0, -5)).text = "Start";
	}

	static void Game()
	{
		GameObject camera = Camera();
		// Host's pinch and swipe actions deliver their touches to whatever reads Input, including
		// the scripts added to this camera.
		camera.AddComponent<PinchZoom>();
		camera.AddComponent<TouchInput>();

		// GameLoop comes first, so that it sees an emptied table before the slots ask for a cube.
		GameLoop loop = Make("GameLoop", null, 0, 0).AddComponent<GameLoop>();
		loop.japaneseFont = JapaneseFont();
		loop.japaneseFontMaterial = JapaneseFontMaterial();
		loop.scoreGUI = Text("ScoreText", null, -6, 6.5f);
		loop.levelGUI = Text("LevelText", null, 6, 6.5f);
		// Each sound has its own object, and GameLoop copies these sources into its static fields
		// in Start.
		loop.failedAudio = Make("FailedSound", null, 0, 0).AddComponent<AudioSource>();
		loop.cubeSelectAudio = Make("CubeSelectSound", null, 0, 0).AddComponent<AudioSource>();
		loop.cubeRemoveAudio = Make("CubeRemoveSound", null, 0, 0).AddComponent<AudioSource>();

		GameObject mainObject = Make("MainObject", null, 0, 0);
		// loadGame finds this object by name, deletes its children and makes the level's cubes its
		// children.
		mainObject.AddComponent<MainObjectArrow>();
		mainObject.AddComponent<Swipe>();
		// One placeholder cube per kind, away from the table; the level is laid out from copies.
		Transform allCubes = Make("AllCubes", null, 100, 0).transform;
		// loadGame uses AllCubes' child index as the kind, and it caps the number of kinds at this
		// count of 12, which 3 + curLevel / 4 reaches at level 36.
		for (int k = 1; k <= 12; k++)
		{
			GameObject cube = Make("Cube" + k, allCubes, k * 2, 0);
			cube.AddComponent<Collider>();
			cube.AddComponent<SelectCube>();
		}
		Make("LeftSlot", null, 12, 0);
		Make("RightSlot", null, -12, 0);
		// GameLoop reads Slot.slots and calls Slot.ClearSlots through the Slot script on this
		// object.
		Make("Slots", null, 0, 0).AddComponent<Slot>();
		// The five emitters start at y -100, away from the table.
		foreach (string effect in new string[] { "CubeExplosion", "ScoreExplosion", "P100", "M10", "M20" })
			Make(effect, null, 0, -100).AddComponent<ParticleEmitter>();

		// The four arrows sit below the table, from y -4.5 to -7, while Watch and Pause share the
		// top row at y 6.5 with the score and level texts.
		Button<LeftArrow>("LeftArrow", null, -6, -6);
		Button<RightArrow>("RightArrow", null, 6, -6);
		Button<UpArrow>("UpArrow", null, 0, -4.5f);
		Button<DownArrow>("DownArrow", null, 0, -7);
		Button<Watch>("Watch", null, -11, 6.5f);
		Button<inGameMenuButton>("PauseButton", null, 11, 6.5f);

		// GameLoop's Start fills every label of this panel and of the panels below from
		// localizedText.
		Transform menuBg = Make("In-GameMenuBackground", null, 0, 0, 30).transform;
		loop.resumeGUI = Label(Button<InGameMenuResumeGame>("ResumeButton", menuBg, 0, 2));
		loop.optionsGUI = Label(Button<InGameMenuOptions>("OptionsButton", menuBg, 0, 0));
		loop.quitGUI = Label(Button<InGameMenuQuit>("QuitButton", menuBg, 0, -2));

		Transform optionsBg = Make("In-GameMenuOptionsBackground", null, 0, 0, 30).transform;
		inGameMenuOptionsMusic music = Button<inGameMenuOptionsMusic>("MusicButton", optionsBg, 0, 2);
		// As in the main menu, the loop and the button share one TextMesh, which Start sets to
		// Music On or Music Off.
		loop.optionsMusicGUI = music.ombt = Label(music);
		inGameMenuOptionsSounds sounds = Button<inGameMenuOptionsSounds>("SoundsButton", optionsBg, 0, 0);
		loop.optionsSoundsGUI = sounds.osst = Label(sounds);
		loop.optionsBackGUI = Label(Button<inGameMenuOptionsBack>("OptionsBackButton", optionsBg, 0, -2));

		Transform quitBg = Make("In-GameMenuQuitBackground", null, 0, 0, 30).transform;
		loop.quitQuestionGUI = Text("QuitQuestionText", quitBg, 0, 2);
		loop.quitQuitGUI = Label(Button<InGameMenuQuitQuit>("QuitQuitButton", quitBg, -3, -1));
		loop.quitCancelGUI = Label(Button<InGameMenuQuitCancel>("QuitCancelButton", quitBg, 3, -1));

		Transform success = Make("Success", null, 0, 0, 30).transform;
		loop.successGUI = Text("SuccessText", success, 0, 2);
		loop.successNextGUI = Label(Button<SuccessNextLevel>("NextLevelButton", success, -3, -1));
		loop.successQuitGUI = Label(Button<SuccessQuit>("SuccessQuitButton", success, 3, -1));

		Transform lastLevel = Make("LastLevel", null, 0, 0, 30).transform;
		loop.lastLevelGUI = Text("LastLevelText", lastLevel, 0, 2);
		loop.lastLevelQuitGUI = Label(Button<LastLevelQuit>("LastLevelQuitButton", lastLevel, 0, -1));

		Transform failed = Make("Failed", null, 0, 0, 30).transform;
		loop.failedGUI = Text("FailedText", failed, 0, 2);
		loop.failedTryAgainGUI = Label(Button<FailedTryAgain>("TryAgainButton", failed, -3, -1));
		loop.failedQuitGUI = Label(Button<FailedQuit>("FailedQuitButton", failed, 3, -1));

		GameObject fps = Make("FPS", null, -11, -7);
		// Host's show prints a GUIText's text on every line, hidden or not.
		fps.AddComponent<GUIText>();
		fps.AddComponent<FPSCounter>();
	}
}
