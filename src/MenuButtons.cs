/*
 * Main-menu scripts coordinate through static fields on MenuLoop, chiefly mainMenuState, which is
 * IDLE when the main buttons respond and CREDITS, OPTIONS, NEWGAME or DIFFICULTY while a panel is
 * open. Opening a panel disables the four main texts' renderers and moves the panel background to
 * z 0.2. Closing it re-enables them, moves the background to z 30 and returns to IDLE.
 * MenuLoop.Start restores music, sound and language from PlayerPrefs and fills every label from
 * one localized table. Choosing a difficulty resets that difficulty's progress, and both it and
 * Resume leave through the Loading scene.
 */
using UnityEngine;

public class CreditsButton : MonoBehaviour
{
	public TextMesh mmNewGameText;
	public TextMesh mmResumeGameText;
	public TextMesh mmOptionsText;
	public TextMesh mmCreditsText;
	public Transform creditsBg;
	
	void OnMouseDown()
	{
		// Ignored unless the menu is IDLE, so credits cannot open while another panel is showing.
		if (MenuLoop.mainMenuState == "IDLE")
		{
			mmNewGameText.GetComponent<Renderer>().enabled = false;
			mmResumeGameText.GetComponent<Renderer>().enabled = false;
			mmOptionsText.GetComponent<Renderer>().enabled = false;
			mmCreditsText.GetComponent<Renderer>().enabled = false;
			
			// Only z changes; the other buttons use the same 0.2 to open a panel and 30 to close
			// one.
			creditsBg.transform.position = new Vector3( creditsBg.transform.position.x, creditsBg.transform.position.y, 0.2f );
			MenuLoop.mainMenuState = "CREDITS";
		}
	}
}

public class DifficultyCancelButton : MonoBehaviour
{
	public TextMesh mmNewGameText;
	public TextMesh mmResumeGameText;
	public TextMesh mmOptionsText;
	public TextMesh mmCreditsText;
	public Transform dBg;
	
	/// <summary>
	/// Runs with no state check and always leaves the menu in IDLE with the main texts visible.
	/// </summary>
	void OnMouseDown()
	{
		mmNewGameText.GetComponent<Renderer>().enabled = true;
		mmResumeGameText.GetComponent<Renderer>().enabled = true;
		mmOptionsText.GetComponent<Renderer>().enabled = true;
		mmCreditsText.GetComponent<Renderer>().enabled = true;
		
		dBg.transform.position = new Vector3( dBg.transform.position.x, dBg.transform.position.y, 30 );
		MenuLoop.mainMenuState = "IDLE";
	}
}

public class DifficultyEasyButton : MonoBehaviour
{
	void OnMouseDown()
	{
		DeleteAllGameObjects.Del();
		
		PlayerPrefs.SetString( "Difficulty", "Easy" );
		// Starting on Easy zeroes the score, the 200 Easy per-level high scores (LevelHSEasy0 to
		// LevelHSEasy199), and the selected and unlocked level. High scores saved under the other
		// difficulties are left as they are.
		PlayerPrefs.SetInt( "Score", 0 );
		
		for( int i=0; i<200; i++ )
		{
			PlayerPrefs.SetInt( "LevelHSEasy" + i, 0 );
		}
		PlayerPrefs.SetInt( "SelectedLevel", 0 );
		PlayerPrefs.SetInt( "UnlockedLevel", 0 );
		
		// The Loading scene then reads Scene and opens Help.
		PlayerPrefs.SetString("Scene", "Help" );
		Application.LoadLevel("Loading");
	}
}

public class DifficultyHardButton : MonoBehaviour
{
	void OnMouseDown()
	{
		DeleteAllGameObjects.Del();
		
		// Same reset as the Easy button, but for Hard and its LevelHSHard keys.
		PlayerPrefs.SetString( "Difficulty", "Hard" );
		PlayerPrefs.SetInt( "Score", 0 );
		
		for( int i=0; i<200; i++ )
		{
			PlayerPrefs.SetInt( "LevelHSHard" + i, 0 );
		}
		PlayerPrefs.SetInt( "SelectedLevel", 0 );
		PlayerPrefs.SetInt( "UnlockedLevel", 0 );
		
		PlayerPrefs.SetString("Scene", "Help" );
		Application.LoadLevel("Loading");
	}
}

public class DifficultyNormalButton : MonoBehaviour
{
	void OnMouseDown()
	{
		DeleteAllGameObjects.Del();
		
		// Same reset as the Easy button, but for Normal and its LevelHSNormal keys.
		PlayerPrefs.SetString( "Difficulty", "Normal" );
		PlayerPrefs.SetInt( "Score", 0 );
		
		for( int i=0; i<200; i++ )
		{
			PlayerPrefs.SetInt( "LevelHSNormal" + i, 0 );
		}
		PlayerPrefs.SetInt( "SelectedLevel", 0 );
		PlayerPrefs.SetInt( "UnlockedLevel", 0 );
		
		PlayerPrefs.SetString("Scene", "Help" );
		Application.LoadLevel("Loading");
	}
}

/// <summary>
/// Sets up the main menu each time the scene starts and holds the static settings that the other
/// menu buttons read and change.
/// </summary>
public class MenuLoop : MonoBehaviour
{
	public TextMesh newGameGUI;
	public TextMesh resumeGameGUI;
	public TextMesh optionsGUI;
	public TextMesh creditsGUI;
	public TextMesh creditsTextGUI;
	public TextMesh creditsBackGUI;
	public TextMesh optionsMusicGUI;
	public TextMesh optionsSoundsGUI;
	public TextMesh optionsBackGUI;
	public TextMesh newGameRUSureGUI;
	public TextMesh newGameYesGUI;
	public TextMesh newGameNoGUI;
	public TextMesh difficultySelectDiffGUI;
	public TextMesh difficultyEasyGUI;
	public TextMesh difficultyNormalGUI;
	public TextMesh difficultyHardGUI;
	public TextMesh difficultyCancelGUI;
	
	/// <summary>
	/// A flat table of 19 entries, each in 7 languages; the text for entry e in language l is at
	/// e*7 + l.
	/// </summary>
	public static string[] localizedText;
	/// <summary>
	/// Null until Start sets IDLE, so the guarded buttons do nothing before then.
	/// </summary>
	public static string mainMenuState;
	public static bool music;
	public static bool sounds;
	public static int difficulty;
	public Font japaneseFont;
	public Material japaneseFontMaterial;
	/// <summary>
	/// Column into localizedText, read from the Language preference; 1 also switches the labels to
	/// the Japanese font.
	/// </summary>
	public static int language;
	
	void Start()
	{
		// GetInt returns 0 for a missing key, so music and sounds start off until a toggle has
		// saved 1.
		if (PlayerPrefs.GetInt("Music") == 1)
		{
			music = true;
		}
		else
		{
			music = false;
		}
		
		if (PlayerPrefs.GetInt("Sounds") == 1)
		{
			sounds = true;
		}
		else
		{
			sounds = false;
		}
		
		
		// Group order must match the offsets used below: 0 New Game, 7 Resume, 14 Options, 21
		// Credits, 28 credits text, 35 Back, 42 and 49 Music on and off, 56 and 63 Sounds on and
		// off, 70 Back, 77 confirm prompt, 84 Yes, 91 No, 98 difficulty prompt, 105 Easy, 112
		// Normal, 119 Hard, 126 Cancel.
		localizedText = new string[]{
				"New Game",
				"新しくゲームをはじめる",
				"Nuevo Juego",
				"Neues Spiel",
				"Új Játék",
				"Nouvelle Jeu",
				"Nuova partita",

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

				"Credits",
				"クレジット",
				"Créditos",
				"Abspann",
				"Készítők",
				"Crédits",
				"Titoli di coda",

				
				"Programming:\nAlex Miller\n\nGraphics:\nSam Carter\nAlex Miller\n\n\n\n(C) Selvolia Games. All Rights Reserved 2010-2014",
				"プログラミング：\nAlex Miller\n\nGraphics:\nSam Carter\nAlex Miller\n\n\n\nこのゲーム内における全てのコンテンツの著作権は、\n(C)Selvolia Gamesに帰属します。",
				"Programación:\nAlex Miller\n\nGráficos:\nSam Carter\nAlex Miller\n\n\n\n(C) Selvolia Games. Todos los derechos reservados\n2010-2014",
				"Programmierer:\nAlex Miller\n\nGrafik:\nSam Carter\nAlex Miller\n\n\n\n(C) Selvolia Games, Alle Rechte vorbehalten. 2010-2014",
				"Programozás:\nMiller Alex\n\nGrafika:\nCarter Sam\nMiller Alex\n\n\n\n(C) Selvolia Games. Minden Jog Fenntartva 2010-2014",
				"Programmation:\nAlex Miller\n\nGraphiques:\nSam Carter\nAlex Miller\n\n\n\n(C) Selvolia Games. Tous droits réservés. 2010-2014",
				"Programmazione:\nAlex Miller\n\nGrafica:\nSam Carter\nAlex Miller\n\n\n\n(C) Selvolia Games. Tutti i diritti riservati 2010-2014",

				"Back",
				"戻る",
				"Atrás",
				"Zurück",
				"Vissza",
				"Retour",
				"Indietro",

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
				
				"Are you sure you want to start a new game?\nThis will erase your current saved game!",
				"現在プレー中のゲームに関するデータは消去されます。\nほんとうに新しくゲームをはじめてよろしいですか？",
				"¿Estás seguro de que quieres comenzar un Nuevo\njuego? ¡Esto borrará todo lo salvado hasta ahora!",
				"Bist du sicher, dass du ein neues\nSpiel starten möchtest?\nDies wird deinen alten Spielstand überschreiben!",
				"Biztos, hogy új játékot szeretne kezdeni?\nEz törölni fogja a jelenlegi mentést!",
				"Voulez-vous vraiment commencer\nune nouvelle partie?\nCela va effacer votre partie\nen cours sauvegardée.",
				"Sei sicuro di voler iniziare una nuova partita?\nQuesto cancellerà la tua\npartita attualmente salvata!",
				
				"Yes",
				"はい",
				"Sí",
				"Ja",
				"Igen",
				"Oui",
				"Sì",
				
				"No",
				"いいえ",
				"No",
				"Nein",
				"Nem",
				"Non",
				"No",
				
				"Please select difficulty",
				"難易度を選んで下さい。",
				"Por favor, seleccionar dificultad.",
				"Bitte wähle den Schwierigkeitsgrad!",
				"Kérem válasszon nehézségi szintet!",
				"Svp sélectionner le niveau de difficulté.",
				"Per piacere seleziona la difficoltà.",
				
				"Easy",
				"簡単",
				"Fácil",
				"Leicht",
				"Könnyű",
				"Facile",
				"Facile",
				
				"Normal",
				"普通",
				"Normal",
				"Normal",
				"Normál",
				"Normal",
				"Normale",
				
				"Hard",
				"難しい",
				"Difícil",
				"Schwer",
				"Nehéz",
				"Difficile",
				"Difficile",
				
				"Cancel",
				"キャンセル",
				"Cancelar",
				"Abbrechen",
				"Mégsem",
				"Annuler",
				"Annulla"
			};
			
		// Must be 0 to 6. For example, language 3 reads Options from 14 + 3 = 17. A value of 7 or
		// more reads the next group's translations, and for Cancel it reaches 126 + 7 = 133, past
		// the end of the 133-entry array.
		language = PlayerPrefs.GetInt("Language");
		
		newGameGUI.text = localizedText[0 + language];
		resumeGameGUI.text = localizedText[7 + language];
		optionsGUI.text = localizedText[14 + language];
		creditsGUI.text = localizedText[21 + language];
		
		creditsTextGUI.text = localizedText[28 + language];
		creditsBackGUI.text = localizedText[35 + language];

		// The music label names the current state: entry 42 when on, 49 when off.
		if (music == true) 
		{
			optionsMusicGUI.text = localizedText[42 + language];
		}
		else
		{
			optionsMusicGUI.text = localizedText[49 + language];
		}
		
		if (sounds == true)
		{
			optionsSoundsGUI.text = localizedText[56 + language];
		}
		else
		{
			optionsSoundsGUI.text = localizedText[63 + language];
		}
		
		optionsBackGUI.text = localizedText[70 + language];
		
		newGameRUSureGUI.text = localizedText[77 + language];
		newGameYesGUI.text = localizedText[84 + language];
		newGameNoGUI.text = localizedText[91 + language];
		
		difficultySelectDiffGUI.text = localizedText[98 + language];
		difficultyEasyGUI.text = localizedText[105 + language];
		difficultyNormalGUI.text = localizedText[112 + language];
		difficultyHardGUI.text = localizedText[119 + language];
		difficultyCancelGUI.text = localizedText[126 + language];
		
		
		// Each label gets the Japanese font and its material together, so the font and the
		// material the renderer draws with stay matched.
		if (language == 1)
		{
			newGameGUI.font = japaneseFont;
			newGameGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			resumeGameGUI.font = japaneseFont;
			resumeGameGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			optionsGUI.font = japaneseFont;
			optionsGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			creditsGUI.font = japaneseFont;
			creditsGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			
			creditsTextGUI.font = japaneseFont;
			creditsTextGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			creditsBackGUI.font = japaneseFont;
			creditsBackGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			
			optionsMusicGUI.font = japaneseFont;
			optionsMusicGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			optionsSoundsGUI.font = japaneseFont;
			optionsSoundsGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			optionsBackGUI.font = japaneseFont;
			optionsBackGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			
			newGameRUSureGUI.font = japaneseFont;
			newGameRUSureGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			newGameYesGUI.font = japaneseFont;
			newGameYesGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			newGameNoGUI.font = japaneseFont;
			newGameNoGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			
			
			difficultySelectDiffGUI.font = japaneseFont;
			difficultySelectDiffGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			difficultyEasyGUI.font = japaneseFont;
			difficultyEasyGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			difficultyNormalGUI.font = japaneseFont;
			difficultyNormalGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			difficultyHardGUI.font = japaneseFont;
			difficultyHardGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
			difficultyCancelGUI.font = japaneseFont;
			difficultyCancelGUI.transform.GetComponent<Renderer>().material = japaneseFontMaterial;
		}
		
		// Languages 2, 5 and 6 change the scale of only the three option labels.
		if (language == 2)
		{
			optionsSoundsGUI.transform.localScale = ( new Vector2(-0.1f, 0.15f) );
			optionsMusicGUI.transform.localScale = ( new Vector2(-0.1f, 0.15f) );
			optionsBackGUI.transform.localScale = ( new Vector2(-0.1f, 0.15f) );
		}
		
		if (language == 5)
		{
			optionsSoundsGUI.transform.localScale = ( new Vector2(-0.12f, 0.15f) );
			optionsMusicGUI.transform.localScale = ( new Vector2(-0.12f, 0.15f) );
			optionsBackGUI.transform.localScale = ( new Vector2(-0.12f, 0.15f) );
		}
		
		if (language == 6)
		{
			optionsSoundsGUI.transform.localScale = ( new Vector2(-0.1f, 0.15f) );
			optionsMusicGUI.transform.localScale = ( new Vector2(-0.1f, 0.15f) );
			optionsBackGUI.transform.localScale = ( new Vector2(-0.1f, 0.15f) );
		}
		
		// Set after every label is filled, so the IDLE-guarded buttons respond only once setup has
		// finished.
		mainMenuState = "IDLE";
	}
	
	void Update()
	{
		// GetKey is true on every frame Escape is held, and the first such frame quits.
		if(Input.GetKey(KeyCode.Escape))
		{		
			Application.Quit();
		}	
	}

}

public class NewGameButton : MonoBehaviour
{
	public TextMesh mmNewGameText;
	public TextMesh mmResumeGameText;
	public TextMesh mmOptionsText;
	public TextMesh mmCreditsText;
	public Transform newGameBg;

	void OnMouseDown()
	{
		// Opens the confirm panel only from IDLE; the Yes and No buttons are the ones that leave
		// NEWGAME.
		if (MenuLoop.mainMenuState == "IDLE")
		{
			mmNewGameText.GetComponent<Renderer>().enabled = false;
			mmResumeGameText.GetComponent<Renderer>().enabled = false;
			mmOptionsText.GetComponent<Renderer>().enabled = false;
			mmCreditsText.GetComponent<Renderer>().enabled = false;
			
			newGameBg.transform.position = new Vector3( newGameBg.transform.position.x, newGameBg.transform.position.y, 0.2f );
			MenuLoop.mainMenuState = "NEWGAME";
		}
	}
}

public class NewGameNoButton : MonoBehaviour
{
	TextMesh mmNGText;
	TextMesh mmRGText;
	TextMesh mmOText;
	TextMesh mmCText;
	Transform nGBg;

	/// <summary>
	/// Finds the menu objects by exact name. GameObject.Find returns null when a name is missing,
	/// and the click would then throw.
	/// </summary>
	void Start()
	{
		mmNGText = GameObject.Find( "NewGameButtonText").GetComponent<TextMesh>();
		mmRGText = GameObject.Find( "ResumeGameButtonText").GetComponent<TextMesh>();
		mmOText = GameObject.Find( "OptionsButtonText").GetComponent<TextMesh>();
		mmCText = GameObject.Find( "CreditsButtonText").GetComponent<TextMesh>();
		nGBg = GameObject.Find( "NewGameBackground").transform;
	}

	/// <summary>
	/// No state check: it always shows the main texts again, hides the confirm panel and returns to
	/// IDLE.
	/// </summary>
	void OnMouseDown()
	{
		
		mmNGText.GetComponent<Renderer>().enabled = true;
		mmRGText.GetComponent<Renderer>().enabled = true;
		mmOText.GetComponent<Renderer>().enabled = true;
		mmCText.GetComponent<Renderer>().enabled = true;
		
		nGBg.transform.position = new Vector3( nGBg.transform.position.x, nGBg.transform.position.y, 30 );
		MenuLoop.mainMenuState = "IDLE";
	}
}

public class NewGameYesButton : MonoBehaviour
{
	Transform nGBg;
	Transform dBg;
	
	void Start()
	{
		nGBg = GameObject.Find( "NewGameBackground").transform;
		dBg = GameObject.Find( "DifficultyBackground").transform;
	}
	
	/// <summary>
	/// Swaps the confirm panel for the difficulty panel without restoring the main texts, which
	/// stay hidden until Cancel or a difficulty choice.
	/// </summary>
	void OnMouseDown()
	{
		dBg.transform.position = new Vector3( dBg.transform.position.x, dBg.transform.position.y, 0.2f );
		
		nGBg.transform.position = new Vector3( nGBg.transform.position.x, nGBg.transform.position.y, 30 );
		MenuLoop.mainMenuState = "DIFFICULTY";
	}
}
public class OptionsBackButton : MonoBehaviour
{
	TextMesh mmNGText;
	TextMesh mmRGText;
	TextMesh mmOText;
	TextMesh mmCText;
	Transform oBg;
	
	void Start()
	{
		mmNGText = GameObject.Find( "NewGameButtonText").GetComponent<TextMesh>();
		mmRGText = GameObject.Find( "ResumeGameButtonText").GetComponent<TextMesh>();
		mmOText = GameObject.Find( "OptionsButtonText").GetComponent<TextMesh>();
		mmCText = GameObject.Find( "CreditsButtonText").GetComponent<TextMesh>();
		oBg = GameObject.Find( "OptionsBackground").transform;
	}
	
	/// <summary>
	/// Reverses OptionsButton by restoring the four main texts, sending the options background to z
	/// 30 and returning to IDLE.
	/// </summary>
	void OnMouseUp()
	{
		
		mmNGText.GetComponent<Renderer>().enabled = true;
		mmRGText.GetComponent<Renderer>().enabled = true;
		mmOText.GetComponent<Renderer>().enabled = true;
		mmCText.GetComponent<Renderer>().enabled = true;
		
		oBg.transform.position = new Vector3( oBg.transform.position.x, oBg.transform.position.y, 30 );
		MenuLoop.mainMenuState = "IDLE";
	}
}

public class OptionsButton : MonoBehaviour
{
	TextMesh mmNGText;
	TextMesh mmRGText;
	TextMesh mmOText;
	TextMesh mmCText;
	Transform oBg;
	
	void Start()
	{
		mmNGText = GameObject.Find( "NewGameButtonText").GetComponent<TextMesh>();
		mmRGText = GameObject.Find( "ResumeGameButtonText").GetComponent<TextMesh>();
		mmOText = GameObject.Find( "OptionsButtonText").GetComponent<TextMesh>();
		mmCText = GameObject.Find( "CreditsButtonText").GetComponent<TextMesh>();
		oBg = GameObject.Find( "OptionsBackground").transform;
	}
	
	void OnMouseDown()
	{
		// Opens options only from IDLE, hiding the main texts the same way the other panel buttons
		// do.
		if (MenuLoop.mainMenuState == "IDLE")
		{
			mmNGText.GetComponent<Renderer>().enabled = false;
			mmRGText.GetComponent<Renderer>().enabled = false;
			mmOText.GetComponent<Renderer>().enabled = false;
			mmCText.GetComponent<Renderer>().enabled = false;
			
			oBg.transform.position = new Vector3( oBg.transform.position.x, oBg.transform.position.y, 0.2f );
			MenuLoop.mainMenuState = "OPTIONS";
		}
	}
}

public class OptionsMusicButton : MonoBehaviour
{
	public TextMesh omGUI;
	public AudioSource msc;
	
	void Start()
	{
		// Replaces any msc set in the inspector with the AudioSource on the object named
		// Soundtrack.
		msc = GameObject.Find( "Soundtrack" ).GetComponent<AudioSource>();
	}
	
	void OnMouseUp()
	{
		// Each click flips the flag and keeps the label, the soundtrack and the saved Music value
		// in step. For example, in language 2, turning music off shows entry 49 + 2 = 51.
		if (MenuLoop.music == true)
		{
			MenuLoop.music = false;
			omGUI.text = MenuLoop.localizedText[49 + MenuLoop.language];
			msc.Stop();
			PlayerPrefs.SetInt( "Music", 0 );
		}
		else
		{
			MenuLoop.music = true;
			omGUI.text = MenuLoop.localizedText[42 + MenuLoop.language];
			msc.Play();
			PlayerPrefs.SetInt( "Music", 1 );
		}
	}
}

/// <summary>
/// Goes on to the level picker once a new game has chosen a difficulty; on a first run there is
/// nothing to resume.
/// </summary>
public class ResumeGameButton : MonoBehaviour
{
	void OnMouseDown()
	{
		// GetString returns an empty string for a missing key, so Difficulty is non-empty only
		// after one of the difficulty buttons has saved it.
		if (MenuLoop.mainMenuState == "IDLE" && PlayerPrefs.GetString( "Difficulty" ) != string.Empty)
		{
			DeleteAllGameObjects.Del();
			
			// Goes through the Loading scene, which then opens LevelSelect.
			PlayerPrefs.SetString("Scene", "LevelSelect" );
			Application.LoadLevel("Loading");
		}
	}
}

public class OptionsSoundsButton : MonoBehaviour
{
	public TextMesh osGUI;
	
	/// <summary>
	/// No audio source is touched here; the change lives only in MenuLoop.sounds and the Sounds
	/// preference.
	/// </summary>
	void OnMouseUp()
	{
		// As with music, the flag, the label and the saved preference change together.
		if (MenuLoop.sounds == true)
		{
			MenuLoop.sounds = false;
			// The off label is entry 63 and the on label is 56, offset by language as in
			// MenuLoop.Start.
			osGUI.text = MenuLoop.localizedText[63 + MenuLoop.language];
			PlayerPrefs.SetInt( "Sounds", 0 );
		}
		else
		{
			MenuLoop.sounds = true;
			osGUI.text = MenuLoop.localizedText[56 + MenuLoop.language];
			PlayerPrefs.SetInt( "Sounds", 1 );
		}
	}
}
