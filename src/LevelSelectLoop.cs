using UnityEngine;

/// <summary>
/// Holds the level picker's state read by the page and slot buttons: the page shown, the highest
/// unlocked level and the selected level. Nine slots make a page.
/// </summary>
public class LevelSelectLoop : MonoBehaviour
{
	public TextMesh[] levelNumberGUI;
	public TextMesh[] levelScoreGUI;
	public Renderer[] lockGUI;
	public Renderer[] selectedGUI;
	
	public static int curPage;
	public static int unlockedLevel;
	public static int selectedLevel;
	static LevelSelectLoop instance;
	static bool pageShown;
	string difficulty;
	
	void Start()
	{
		instance = this;
		unlockedLevel = PlayerPrefs.GetInt("UnlockedLevel");
		selectedLevel = PlayerPrefs.GetInt("SelectedLevel");
		difficulty = PlayerPrefs.GetString("Difficulty");
		
		// The picker opens on the page that holds the selected level.
		curPage = selectedLevel / 9;
		pageShown = false;
	}
	
	void Update()
	{
		for (int i = 0; i < 9; i++)
		{
			int level = curPage * 9 + i;
			
			// Numbers, scores and locks are drawn once per page, after clearPage has emptied the
			// page that was left.
			if (!pageShown)
			{
				levelNumberGUI[i].text = "" + (level + 1);
				levelScoreGUI[i].text = "" + PlayerPrefs.GetInt("LevelHS" + difficulty + level);
				lockGUI[i].enabled = level > unlockedLevel;
			}
			
			// A slot tap changes the selection without a page change, so the mark is drawn every
			// frame.
			selectedGUI[i].enabled = level == selectedLevel;
		}
		pageShown = true;
	}
	
	public static void clearPage()
	{
		for (int i = 0; i < 9; i++)
		{
			instance.levelNumberGUI[i].text = "";
			instance.levelScoreGUI[i].text = "";
			instance.lockGUI[i].enabled = false;
			instance.selectedGUI[i].enabled = false;
		}
		pageShown = false;
	}
}
