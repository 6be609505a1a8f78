/*
 * Level-select controls that share static state on LevelSelectLoop. The page buttons move curPage
 * between 0 and 4. Each of the nine slot buttons turns its position on the current page into a
 * level index and stores it in selectedLevel if that level is unlocked. The start button saves the
 * choice to PlayerPrefs and hands off to the Loading scene.
 */
using UnityEngine;

public class NextPage:MonoBehaviour
{
	void OnMouseUp()
	{
		// The bound of 4 keeps curPage in 0 to 4, so there are five pages of nine slots.
		if( LevelSelectLoop.curPage < 4 )
		{
			// clearPage runs before curPage changes, so it still sees the page being left.
			LevelSelectLoop.clearPage();
			LevelSelectLoop.curPage++;
		}
	}
}

public class PreviousPage : MonoBehaviour
{
	void OnMouseUp()
	{
		if( LevelSelectLoop.curPage > 0 )
		{
			// As with NextPage, clearPage is called while curPage still names the old page.
			LevelSelectLoop.clearPage();
			LevelSelectLoop.curPage--;
		}
	}
}
	
public class SelectSlot1:MonoBehaviour
{
	void OnMouseDown()
	{
		// Slot k on page p is level p*9 + (k-1), counting from zero. For example, slot 1 on page 2
		// is level 18, and it is taken only if unlockedLevel is at least 18; otherwise
		// selectedLevel keeps its old value.
		if ( LevelSelectLoop.unlockedLevel >= (LevelSelectLoop.curPage * 9 + 0 ))
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 0;
		}
	}
}

public class SelectSlot2:MonoBehaviour
{
	void OnMouseDown()
	{
		if ( LevelSelectLoop.unlockedLevel >= (LevelSelectLoop.curPage * 9 + 1 ))
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 1;
		}
	}
}

public class SelectSlot3:MonoBehaviour
{
	void OnMouseDown()
	{
		if ( LevelSelectLoop.unlockedLevel >= (LevelSelectLoop.curPage * 9 + 2 ))
		{
			LevelSelectLoop.selectedLevel =LevelSelectLoop.curPage * 9 + 2;
		}
	}
}

public class SelectSlot4:MonoBehaviour
{
	void OnMouseDown()
	{
		if ( LevelSelectLoop.unlockedLevel >= (LevelSelectLoop.curPage * 9 + 3 ))
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 3;
		}
	}
}
	
public class SelectSlot5:MonoBehaviour
{
	void OnMouseDown()
	{
		if ( LevelSelectLoop.unlockedLevel >= (LevelSelectLoop.curPage * 9 + 4 ))
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 4;
		}
	}
}

public class SelectSlot6:MonoBehaviour
{
	void OnMouseDown()
	{
		if ( LevelSelectLoop.unlockedLevel >= (LevelSelectLoop.curPage * 9 + 5 ))
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 5;
		}
	}
}

public class SelectSlot7:MonoBehaviour
{
	void OnMouseDown()
	{
		if ( LevelSelectLoop.unlockedLevel >= (LevelSelectLoop.curPage * 9 + 6 ))
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 6;
		}
	}
}

public class SelectSlot8:MonoBehaviour
{
	void OnMouseDown()
	{
		if ( LevelSelectLoop.unlockedLevel >= (LevelSelectLoop.curPage * 9 + 7 ))
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 7;
		}
	}
}

public class SelectSlot9:MonoBehaviour
{
	void OnMouseDown()
	{
		if ( LevelSelectLoop.unlockedLevel >= (LevelSelectLoop.curPage * 9 + 8 ))
		{
			LevelSelectLoop.selectedLevel = LevelSelectLoop.curPage * 9 + 8;
		}
	}
}

public class StartGame:MonoBehaviour
{
	void OnMouseDown()
	{
		// The level goes into PlayerPrefs so it survives the scene change. Scene tells the Loading
		// scene which scene to open next.
		PlayerPrefs.SetInt("SelectedLevel", LevelSelectLoop.selectedLevel );
		PlayerPrefs.SetString("Scene", "Game" );
		Application.LoadLevel("Loading");
	}
}
