/*
 * Drives the level-select and menu scenes through Session and checks printed object lines, saved
 * preferences and the exposed statics. Fresh clears preferences and seeds the given ones, while
 * Play keeps what earlier launches saved, which the resume test relies on. Slots count from 1 but
 * saved levels from 0: slot 3 on the first page is level index 2.
 */
using UnityEngine;
using Xunit;
using static Session;

public class LevelSelectTests
{
	[Fact]
	public void PagesStopAtTheFirstAndTheLastAndEachTurnDrawsTheNewPage()
	{
		// From page 0, PreviousPage changes nothing, since slot 1 still reads 1. One NextPage
		// gives 10, so a page holds nine levels. Four more clicks reach only 37 = 1 + 4 × 9, so
		// the last click is refused at page 4.
		string output = Fresh("Difficulty=Easy", "LevelSelect", "click PreviousPage", "show",
			"click NextPage", "show", "click NextPage", "click NextPage", "click NextPage", "click NextPage", "show");
		Assert.Equal(new[] { "LevelNumber1 (-6, 4.4, -0.1) \"1\"", "LevelNumber1 (-6, 4.4, -0.1) \"10\"", "LevelNumber1 (-6, 4.4, -0.1) \"37\"" },
			Lines(output, "LevelNumber1"));
		Assert.Equal(new[] { "Selected1 (-6, 4, 0.2)", "Selected1 (-6, 4, 0.2) hidden", "Selected1 (-6, 4, 0.2) hidden" }, Lines(output, "Selected1"));
		// Slot 1's selection mark stays with level 1 on the first page. Its lock shows from page 1
		// on because levels 10 and 37 are locked.
		Assert.Equal(new[] { "Lock1 (-4.5, 4, -0.2) hidden", "Lock1 (-4.5, 4, -0.2)", "Lock1 (-4.5, 4, -0.2)" }, Lines(output, "Lock1"));
		Assert.Equal(4, LevelSelectLoop.curPage);
	}

	[Fact]
	public void AnUnlockedSlotIsSelectedAndALockedOneRefused()
	{
		string output = Fresh("Difficulty=Easy UnlockedLevel=3", "LevelSelect", "click SelectSlot3", "click SelectSlot5", "show");
		Assert.Equal(2, LevelSelectLoop.selectedLevel);
		Assert.Equal("Selected3 (6, 4, 0.2)", Lines(output, "Selected3")[0]);
		Assert.Equal("Selected5 (0, 1, 0.2) hidden", Lines(output, "Selected5")[0]);
	}

	[Fact]
	public void StartGameSavesTheLevelAndAsksForTheGame()
	{
		string output = Fresh("Difficulty=Easy UnlockedLevel=3", "LevelSelect", "click SelectSlot2", "click StartGame", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal("Game", PlayerPrefs.GetString("Scene"));
		Assert.Contains("Scene Loading\nScene Game\n", output);
	}

	[Fact]
	public void APageShowsNumbersScoresLocksAndTheSelection()
	{
		// UnlockedLevel=12 opens indices 0 to 12, and the page shown is the one holding
		// SelectedLevel 11 (levels 10 to 18). So slot 4 (index 12) is open and slot 5 is locked,
		// and the score comes from the Hard key only.
		string output = Fresh("Difficulty=Hard LevelHSHard10=450 LevelHSEasy10=99 UnlockedLevel=12 SelectedLevel=11", "LevelSelect", "show");
		Assert.Equal("LevelNumber2 (0, 4.4, -0.1) \"11\"", Lines(output, "LevelNumber2")[0]);
		Assert.Equal("LevelScore2 (0, 3.6, -0.1) \"450\"", Lines(output, "LevelScore2")[0]);
		Assert.Equal("Selected3 (6, 4, 0.2)", Lines(output, "Selected3")[0]);
		Assert.Equal("Lock4 (-4.5, 1, -0.2) hidden", Lines(output, "Lock4")[0]);
		Assert.Equal("Lock5 (1.5, 1, -0.2)", Lines(output, "Lock5")[0]);
	}

	[Fact]
	public void ResumeGameDoesNothingOnAFirstRunAndOpensTheLevelsAfterANewGame()
	{
		Assert.DoesNotContain("Scene Loading", Fresh("", "MainMenu", "click ResumeGameButton", "wait 0.1"));
		Play("MainMenu", "click NewGameButton", "click NewGameYesButton", "click EasyButton", "wait 0.1");
		string output = Play("MainMenu", "click ResumeGameButton", "wait 0.1");
		Assert.Contains("Scene Loading\nScene LevelSelect\n", output);
	}

	[Fact]
	public void SoundsToggleChangesTheLabelAndTheSavedValue()
	{
		string output = Fresh("Sounds=1", "MainMenu", "click OptionsButton", "click SoundsButton", "show", "prefs Sounds",
			"click SoundsButton", "show", "prefs Sounds");
		Assert.Equal(new[] { "SoundsButton (0, 0, 0.2) \"Sounds Off\"", "SoundsButton (0, 0, 0.2) \"Sounds On\"" }, Lines(output, "SoundsButton"));
		Assert.Contains("Sounds = 0\n", output);
		Assert.True(MenuLoop.sounds);
		Assert.Equal(1, PlayerPrefs.GetInt("Sounds"));
	}
}
