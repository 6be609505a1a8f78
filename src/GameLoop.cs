using UnityEngine;

/// <summary>
/// The game scene's loop. Holds the shared round state read by the cubes, the slots, the arrows
/// and the pause menu: the game and menu state strings, the score, the level, the audio flags,
/// the language and the localized text table.
/// </summary>
public class GameLoop : MonoBehaviour
{
	public TextMesh scoreGUI;
	public TextMesh levelGUI;
	public TextMesh resumeGUI;
	public TextMesh optionsGUI;
	public TextMesh quitGUI;
	public TextMesh optionsMusicGUI;
	public TextMesh optionsSoundsGUI;
	public TextMesh optionsBackGUI;
	public TextMesh quitQuestionGUI;
	public TextMesh quitQuitGUI;
	public TextMesh quitCancelGUI;
	public TextMesh successGUI;
	public TextMesh successNextGUI;
	public TextMesh successQuitGUI;
	public TextMesh lastLevelGUI;
	public TextMesh lastLevelQuitGUI;
	public TextMesh failedGUI;
	public TextMesh failedTryAgainGUI;
	public TextMesh failedQuitGUI;
	public Font japaneseFont;
	public Material japaneseFontMaterial;
	public AudioSource failedAudio;
	public AudioSource cubeSelectAudio;
	public AudioSource cubeRemoveAudio;
	
	public static string gameState;
	public static string inGameMenuState;
	public static int score;
	public static int curLevel;
	public static float diffDeltaTime;
	public static bool music;
	public static bool sounds;
	public static int language;
	public static string[] localizedText;
	public static AudioSource failedSound;
	public static AudioSource cubeSelectSound;
	public static AudioSource cubeRemoveSound;
	public static int numOfCubesOnTable;
	public static GameObject selectedTile1;
	public static GameObject selectedTile2;
	public static int nextSelectedTile;
	static string difficulty;
	
	void Start()
	{
		// As in the main menu, only a stored 1 counts as on.
		music = PlayerPrefs.GetInt("Music") == 1;
		sounds = PlayerPrefs.GetInt("Sounds") == 1;
		language = PlayerPrefs.GetInt("Language");
		
		// The slots take a new cube every diffDeltaTime seconds or so, sooner when harder.
		difficulty = PlayerPrefs.GetString("Difficulty");
		switch (difficulty)
		{
		case "Easy":
			diffDeltaTime = 10f;
			break;
		case "Hard":
			diffDeltaTime = 5f;
			break;
		default:
			diffDeltaTime = 7f;
			break;
		}
		curLevel = PlayerPrefs.GetInt("SelectedLevel");
		score = 0;
		
		// Blocks of seven, one entry per language, in the main menu's order: 0 English,
		// 1 Japanese, 2 Spanish, 3 German, 4 Hungarian, 5 French, 6 Italian.
		localizedText = new string[]{
				"Resume Game",
				"ゲーム再開する",
				"Continuar Juego",
				"Spiel fortsetzen",
				"Játék Folytatása",
				"Reprendre le Jeu",
				"Riprendi partita",
				
				"Options",
				"オプション",
				"Opciones",
				"Optionen",
				"Beállítások",
				"Options",
				"Opzioni",
				
				"Quit",
				"終了",
				"Salir",
				"Beenden",
				"Kilépés",
				"Quitter",
				"Esci",
				
				"Score",
				"スコア",
				"Puntos",
				"Punkte",
				"Pontszám",
				"Score",
				"Punteggio",
				
				"Level",
				"レベル",
				"Nivel",
				"Level",
				"Szint",
				"Niveau",
				"Livello",
				
				"Next Level",
				"次のレベル",
				"Siguiente nivel",
				"Nächstes Level",
				"Következő szint",
				"Niveau suivant",
				"Livello successivo",
				
				"Try Again",
				"もう一度",
				"Reintentar",
				"Nochmal",
				"Újra",
				"Réessayer",
				"Riprova",
				
				"Music On",
				"ミュージック　オン",
				"Encender Música",
				"Musik an",
				"Zene Be",
				"Avec Musique",
				"Musica accesa",
				
				"Music Off",
				"ミュージック　オフ",
				"Apagar Música",
				"Musik aus",
				"Zene Ki",
				"Sans Musique",
				"Musica spenta",
				
				"Sounds On",
				"サウンド　オン",
				"Encender Sonido",
				"Ton an",
				"Hangok Be",
				"Avec Sons",
				"Attiva suoni",
				
				"Sounds Off",
				"サウンド　オフ",
				"Apagar Sonido",
				"Ton aus",
				"Hangok Ki",
				"Sans Sons",
				"Disattiva suoni",
				
				"Back",
				"戻る",
				"Atrás",
				"Zurück",
				"Vissza",
				"Retour",
				"Indietro",
				
				"Cancel",
				"キャンセル",
				"Cancelar",
				"Abbrechen",
				"Mégsem",
				"Annuler",
				"Annulla",
				
				"Are you sure you want to quit?\nThis level will be lost!",
				"ゲームを終了してよろしいですか？\nこのレベルの進行状況は失われます。",
				"¿Estás seguro de que quieres salir?\n¡Se perderá este nivel!",
				"Willst du wirklich beenden?\nDieses Level geht verloren!",
				"Biztos, hogy kilép?\nEz a szint elvész!",
				"Voulez-vous vraiment quitter?\nCe niveau sera perdu!",
				"Sei sicuro di voler uscire?\nQuesto livello andrà perso!",
				
				"Level complete!",
				"レベルクリア！",
				"¡Nivel completado!",
				"Level geschafft!",
				"Szint teljesítve!",
				"Niveau terminé!",
				"Livello completato!",
				
				"Congratulations!\nYou have completed every level!",
				"おめでとうございます！\n全てのレベルをクリアしました！",
				"¡Felicidades!\n¡Has completado todos los niveles!",
				"Glückwunsch!\nDu hast alle Level geschafft!",
				"Gratulálunk!\nMinden szintet teljesített!",
				"Félicitations!\nVous avez terminé tous les niveaux!",
				"Congratulazioni!\nHai completato tutti i livelli!",
				
				"The containers are full!\nLevel failed.",
				"コンテナが一杯です！\nレベル失敗。",
				"¡Los contenedores están llenos!\nNivel fallido.",
				"Die Behälter sind voll!\nLevel nicht geschafft.",
				"A tárolók megteltek!\nA szint nem sikerült.",
				"Les contenants sont pleins!\nNiveau échoué.",
				"I contenitori sono pieni!\nLivello fallito."
			};
		
		resumeGUI.text = localizedText[0 + language];
		optionsGUI.text = localizedText[7 + language];
		quitGUI.text = localizedText[14 + language];
		
		// The option labels show the current state: Music On 49 or Off 56, Sounds On 63 or
		// Off 70, as the in-game option buttons read them.
		if (music == true)
		{
			optionsMusicGUI.text = localizedText[49 + language];
		}
		else
		{
			optionsMusicGUI.text = localizedText[56 + language];
		}
		if (sounds == true)
		{
			optionsSoundsGUI.text = localizedText[63 + language];
		}
		else
		{
			optionsSoundsGUI.text = localizedText[70 + language];
		}
		optionsBackGUI.text = localizedText[77 + language];
		
		quitQuestionGUI.text = localizedText[91 + language];
		quitQuitGUI.text = localizedText[14 + language];
		quitCancelGUI.text = localizedText[84 + language];
		
		successGUI.text = localizedText[98 + language];
		successNextGUI.text = localizedText[35 + language];
		successQuitGUI.text = localizedText[14 + language];
		lastLevelGUI.text = localizedText[105 + language];
		lastLevelQuitGUI.text = localizedText[14 + language];
		failedGUI.text = localizedText[112 + language];
		failedTryAgainGUI.text = localizedText[42 + language];
		failedQuitGUI.text = localizedText[14 + language];
		
		// Japanese needs its own font and that font's material on each text mesh.
		if (language == 1)
		{
			TextMesh[] texts = { scoreGUI, levelGUI, resumeGUI, optionsGUI, quitGUI, optionsMusicGUI, optionsSoundsGUI, optionsBackGUI,
				quitQuestionGUI, quitQuitGUI, quitCancelGUI, successGUI, successNextGUI, successQuitGUI, lastLevelGUI, lastLevelQuitGUI,
				failedGUI, failedTryAgainGUI, failedQuitGUI };
			foreach (TextMesh t in texts)
			{
				t.font = japaneseFont;
				t.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			}
		}
		
		failedSound = failedAudio;
		cubeSelectSound = cubeSelectAudio;
		cubeRemoveSound = cubeRemoveAudio;
		
		loadGame();
		gameState = "GAMEPLAY";
		inGameMenuState = "MAIN";
	}
	
	void Update()
	{
		scoreGUI.text = localizedText[21 + language] + ": " + score;
		levelGUI.text = localizedText[28 + language] + ": " + (curLevel + 1);
		
		// An empty table wins the round: the leftover slot cubes are charged, the score is kept
		// where it beats the saved one, and the next level is unlocked and selected.
		if (gameState == "GAMEPLAY" && numOfCubesOnTable <= 0)
		{
			Slot.ClearSlots();
			if (score > PlayerPrefs.GetInt("LevelHS" + difficulty + curLevel))
			{
				PlayerPrefs.SetInt("LevelHS" + difficulty + curLevel, score);
			}
			
			// Level 44 is the last that the level picker offers.
			if (curLevel < 44)
			{
				curLevel++;
				if (PlayerPrefs.GetInt("UnlockedLevel") < curLevel)
				{
					PlayerPrefs.SetInt("UnlockedLevel", curLevel);
				}
				PlayerPrefs.SetInt("SelectedLevel", curLevel);
				inGameMenuState = "SUCCESS";
			}
			else
			{
				inGameMenuState = "LASTLEVELDONE";
			}
			gameState = "GAMEPAUSED";
			OAM.ViewInterstitial();
		}
		
		// Slot sets GAMEFAILED when a cube is due and every slot is full; the same level is laid
		// out afresh for Try again.
		if (gameState == "GAMEFAILED")
		{
			score = 0;
			loadGame();
			inGameMenuState = "FAILED";
			gameState = "GAMEPAUSED";
			OAM.ViewInterstitial();
		}
	}
	
	/// <summary>
	/// Lays out level curLevel as children of MainObject: copies of the AllCubes children, in sets
	/// of three alike so that the table can be cleared. Each level adds a set, and a new kind joins
	/// every fourth level.
	/// </summary>
	public static void loadGame()
	{
		Transform mainObject = GameObject.Find("MainObject").transform;
		Transform allCubes = GameObject.Find("AllCubes").transform;
		
		for (int i = mainObject.childCount - 1; i >= 0; i--)
		{
			Destroy(mainObject.GetChild(i).gameObject);
		}
		if (Slot.slots != null)
		{
			for (int i = 0; i < Slot.slots.Length; i++)
			{
				if (Slot.slots[i] != null)
				{
					Destroy(Slot.slots[i]);
				}
			}
		}
		
		int count = (3 + curLevel) * 3;
		int kinds = 3 + curLevel / 4;
		if (kinds > allCubes.childCount)
		{
			kinds = allCubes.childCount;
		}
		int[] kindOf = new int[count];
		for (int i = 0; i < count; i++)
		{
			kindOf[i] = (i / 3) % kinds;
		}
		for (int i = count - 1; i > 0; i--)
		{
			int j = Random.Range(0, i + 1);
			int k = kindOf[i];
			kindOf[i] = kindOf[j];
			kindOf[j] = k;
		}
		
		// The cubes fill a block side x side x side, 1.1 apart and centred on MainObject, so
		// that even the largest level stays inside x -9..9 however the block turns.
		int side = 1;
		while (side * side * side < count)
		{
			side++;
		}
		float half = (side - 1) / 2f;
		for (int i = 0; i < count; i++)
		{
			GameObject cube = (GameObject) Object.Instantiate(allCubes.GetChild(kindOf[i]).gameObject, mainObject.position, mainObject.rotation);
			cube.transform.parent = mainObject;
			cube.transform.localPosition = new Vector3(i % side - half, i / side % side - half, i / (side * side) - half) * 1.1f;
		}
		
		numOfCubesOnTable = count;
		nextSelectedTile = 0;
		selectedTile1 = null;
		selectedTile2 = null;
		Slot.slotPrevTime = Time.timeSinceLevelLoad;
	}
}
