/*
 * Drives the Game scene through Session's Fresh and Play with scripted actions (waits, clicks by
 * name and index, touches, swipes, pinches, keys and show). It then checks the static state of
 * GameLoop, Slot, MainObjectArrow and OAM, the saved PlayerPrefs, and the output lines that Lines
 * picks by object name. Fresh takes its prefs as space-separated key=value pairs. Round wraps
 * Fresh for a Normal game on one level, with that level unlocked and selected. Several tests call
 * Play after Round and assert on the state both left, so the order of those calls matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

public class GameTests
{
	static string Round(int level, params string[] actions)
	{
		// The cast picks the IEnumerable overload; a bare string[] fits this params overload
		// better, so without the cast the call would recurse without end.
		return Round(level, (IEnumerable<string>)actions);
	}

	static string Round(int level, IEnumerable<string> actions)
	{
		// Level 44, for example, gives the prefs "Difficulty=Normal UnlockedLevel=44
		// SelectedLevel=44".
		return Fresh("Difficulty=Normal UnlockedLevel=" + level + " SelectedLevel=" + level, "Game", actions);
	}

	static GameObject[] TableCubes()
	{
		Transform table = Find("MainObject");
		// The cubes are MainObject's direct children, in child order, read anew on each call, so a
		// call made after a round sees only the cubes left.
		return Enumerable.Range(0, table.childCount).Select(i => table.GetChild(i).gameObject).ToArray();
	}

	static string[] Taps(string action, int times)
	{
		return Enumerable.Repeat(action, times).ToArray();
	}

	/// <summary>
	/// Taps every table cube, three alike at a time, then shows what came of it.
	/// </summary>
	static IEnumerable<string> ClearTable(params string[] first)
	{
		yield return "wait 0.1";
		foreach (string action in first)
			yield return action;
		// As an iterator, this reads the table only when enumeration reaches this loop, after the
		// first wait and the extra actions were handed out; ToArray fixes the groups at that
		// point. The index i % 3 + 1 runs 1, 2, 3, 1, 2, 3 for a kind with six cubes.
		foreach (IGrouping<string, GameObject> kind in TableCubes().GroupBy(c => c.name).ToArray())
			for (int i = 0; i < kind.Count(); i++)
				yield return "click " + kind.Key + " " + (i % 3 + 1);
		yield return "wait 0.1";
		yield return "show";
	}

	[Fact]
	public void ALevelIsLaidOutInSetsOfThreeInsideTheTable()
	{
		Round(44, "wait 3");
		GameObject[] cubes = TableCubes();
		Assert.Equal(141, cubes.Length);
		Assert.Equal(141, GameLoop.numOfCubesOnTable);
		Assert.Equal(12, cubes.Select(c => c.name).Distinct().Count());
		// Each kind's count being divisible by three means every kind can be cleared in full;
		// level 0 below has 9 cubes in 3 kinds.
		Assert.All(cubes.GroupBy(c => c.name), g => Assert.Equal(0, g.Count() % 3));
		Assert.All(cubes, c => Assert.InRange(c.transform.position.x, -9f, 9f));
		Round(0);
		Assert.Equal(9, TableCubes().Length);
		Assert.Equal(3, TableCubes().Select(c => c.name).Distinct().Count());
	}

	[Fact]
	public void ThreeAlikeAreRemovedForAHundredEachAndAnUnlikeThirdStartsAgain()
	{
		// Three Cube1 clicks remove a set for 300 points, leaving 9 - 3 = 6 cubes. Two Cube2
		// clicks and then a Cube3 do not match, so no more cubes go, and Cube3 stays as the first
		// pick with one pulsing cube.
		Round(0, "wait 0.1", "click Cube1(Clone) 1", "click Cube1(Clone) 2", "click Cube1(Clone) 3",
			"click Cube2(Clone) 1", "click Cube2(Clone) 2", "click Cube3(Clone) 1");
		Assert.Equal(300, GameLoop.score);
		Assert.Equal(6, GameLoop.numOfCubesOnTable);
		Assert.Equal(1, GameLoop.nextSelectedTile);
		Assert.Equal("Cube3(Clone)", GameLoop.selectedTile1.name);
		Assert.Single(TableCubes(), c => c.GetComponent<PulseCube>() != null);
	}

	static IEnumerable<string> SlotCubeFirst()
	{
		yield return "wait 0.1";
		yield return "click Watch";
		// This is read when enumeration passes the Watch click, so it names the cube in slot 0 at
		// that moment. Level 0 has three of each kind on the table, so index 4 must be a fourth
		// cube of that name.
		string kind = Slot.slots[0].name;
		yield return "click " + kind + " 4";
		yield return "click " + kind + " 1";
		yield return "click " + kind + " 2";
	}

	[Fact]
	public void AMatchedSlotCubeCostsTen()
	{
		Round(0, SlotCubeFirst());
		// Two table cubes go (9 - 2 = 7) for 2 × 100 = 200 points, less 10 for the slot cube,
		// which gives 190.
		Assert.Equal(190, GameLoop.score);
		Assert.Equal(7, GameLoop.numOfCubesOnTable);
		Assert.True(Slot.slots[0] == null);
	}

	[Fact]
	public void FullSlotsFailTheRoundAndTryAgainPlaysTheLevelAfresh()
	{
		List<string> actions = new List<string> { "wait 0.1", "click Cube1(Clone) 1", "click Cube1(Clone) 2", "click Cube1(Clone) 3" };
		// Eleven Watch clicks after one match fill the slots. After Try Again, the 300 points are
		// gone, all nine cubes are back and every slot is empty.
		actions.AddRange(Taps("click Watch", 11));
		actions.AddRange(new[] { "wait 0.1", "show", "click TryAgainButton", "show" });
		string output = Fresh("Sounds=1 Difficulty=Normal", "Game", actions.ToArray());
		Assert.Equal("FailedSound (0, 0, 0) playing", Lines(output, "FailedSound")[0]);
		Assert.Equal(new[] { "Failed (0, 0, 0)", "Failed (0, 0, 30)" }, Lines(output, "Failed"));
		Assert.Equal(0, GameLoop.score);
		Assert.Equal(9, GameLoop.numOfCubesOnTable);
		Assert.Equal(9, TableCubes().Length);
		Assert.All(Slot.slots, s => Assert.True(s == null));
		Assert.Equal("GAMEPLAY", GameLoop.gameState);
	}

	[Fact]
	public void AnEmptiedTableWinsUnlocksTheNextLevelAndSavesTheScoreThenNextLevelPlaysIt()
	{
		// Level 0 is cleared with a slot cube brought in first. Next Level then moves to level 1,
		// shown as "Level: 2", with 12 cubes and a score of zero.
		string output = Round(0, ClearTable("click Watch").Concat(new[] { "click NextLevelButton", "show" }));
		Assert.Equal(880, PlayerPrefs.GetInt("LevelHSNormal0"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal(new[] { "Success (0, 0, 0)", "Success (0, 0, 30)" }, Lines(output, "Success"));
		Assert.Equal("LevelText (6, 6.5, -0.1) \"Level: 2\"", Lines(output, "LevelText")[1]);
		Assert.Equal(12, GameLoop.numOfCubesOnTable);
		Assert.Equal(0, GameLoop.score);
		Assert.Equal("GAMEPLAY", GameLoop.gameState);
	}

	[Fact]
	public void TheLastLevelEndsTheGame()
	{
		string output = Round(44, ClearTable());
		Assert.Equal("LastLevel (0, 0, 0)", Lines(output, "LastLevel")[0]);
		// 141 cubes at 100 points each make 14100.
		Assert.Equal(14100, PlayerPrefs.GetInt("LevelHSNormal44"));
		Assert.Equal(44, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal("LASTLEVELDONE", GameLoop.inGameMenuState);
	}

	[Fact]
	public void WatchBringsASlotCubeAtOnceAndItSlidesIn()
	{
		Round(0, "wait 1");
		Assert.True(Slot.slots[0] == null);
		// A second of play leaves slot 0 empty. Watch fills it at once, and three seconds later
		// its cube has an x between 9 and 13.1 while slot 1 stays empty.
		Play("Game", "click Watch", "wait 3");
		Assert.InRange(Slot.slots[0].transform.position.x, 9f, 13.1f);
		Assert.True(Slot.slots[1] == null);
	}

	[Fact]
	public void ArrowsAndSwipesTurnTheBlock()
	{
		// horRot and vertRot are static and outlive a round, so they are set before it; Left from
		// 3 gives 0 and Up from 0 gives 1.
		MainObjectArrow.horRot = 3;
		MainObjectArrow.vertRot = 0;
		Round(0, "click LeftArrow", "click UpArrow");
		Assert.Equal(0, MainObjectArrow.horRot);
		Assert.Equal(1, MainObjectArrow.vertRot);
		// These four moves leave both counts as they were, and after five seconds the block faces
		// Euler(350, 135, 100).
		Play("Game", "click RightArrow", "click DownArrow", "swipe -100 0", "swipe 0 100", "wait 5");
		Assert.Equal(0, MainObjectArrow.horRot);
		Assert.Equal(1, MainObjectArrow.vertRot);
		Assert.True(Facing(Find("MainObject"), Quaternion.Euler(350, 135, 100)));
		Play("Game", "swipe 20 0", "swipe 0 -50", "swipe 100 0", "swipe 0 -100");
		Assert.Equal(3, MainObjectArrow.horRot);
		Assert.Equal(0, MainObjectArrow.vertRot);
	}

	[Fact]
	public void PinchZoomStaysWithinItsLimits()
	{
		Round(0, "pinch 90");
		// Checked to 3 decimals; -8 and -16.98 are where a huge pinch stops in either direction.
		Assert.Equal(-13.98f, Find("Main Camera").position.z, 3);
		Play("Game", "pinch 1000");
		Assert.Equal(-8f, Find("Main Camera").position.z);
		Play("Game", "pinch -1000");
		Assert.Equal(-16.98f, Find("Main Camera").position.z);
	}

	[Fact]
	public void ATouchReachesTheButtonItHits()
	{
		// The stub camera turns a screen point into the world point with the same x and y, so the
		// touch at (11, 6.5) hits whatever collider covers that spot, and the game ends up paused.
		Round(0, "touch 11 6.5");
		Assert.Equal("GAMEPAUSED", GameLoop.gameState);
	}

	[Theory]
	[InlineData("click PauseButton")]
	[InlineData("key Escape")]
	public void PauseAndResumeKeepTheSlotTimer(string pause)
	{
		string output = Round(0, "wait 3", pause, "wait 0.1", "show", "wait 10", "click ResumeButton");
		Assert.Equal("In-GameMenuBackground (0, 0, 0)", Lines(output, "In-GameMenuBackground")[0]);
		Assert.True(Slot.slots[0] == null);
		// The game pauses at about 3 s and stays paused for 10 s. A gap of about 3 s between level
		// time and slotPrevTime shows the paused time was not counted, and slot 0 stays empty.
		Assert.InRange(Time.timeSinceLevelLoad - Slot.slotPrevTime, 2.9f, 3.2f);
	}

	[Fact]
	public void OptionsInTheGameToggleMusicAndSounds()
	{
		string output = Fresh("Music=1 Sounds=0", "Game", "click PauseButton", "click OptionsButton", "show",
			"click MusicButton", "click SoundsButton", "show", "click OptionsBackButton", "show");
		Assert.Equal(new[] { "MusicButton (0, 2, 0) \"Music On\"", "MusicButton (0, 2, 0) \"Music Off\"", "MusicButton (0, 2, 30) \"Music Off\"" },
			Lines(output, "MusicButton"));
		Assert.Equal("SoundsButton (0, 0, 0) \"Sounds On\"", Lines(output, "SoundsButton")[1]);
		// Starting from Music=1 and Sounds=0, one click on each flips them to 0 and 1 and stops
		// the soundtrack.
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sounds"));
		Assert.False(GameObject.Find("Soundtrack").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("In-GameMenuBackground (0, 0, 0)", Lines(output, "In-GameMenuBackground")[2]);
	}

	[Fact]
	public void QuitAsksFirstThenCancelOrQuitToTheMainMenu()
	{
		string output = Round(0, "click PauseButton", "click QuitButton", "show", "click QuitCancelButton", "show",
			"click QuitButton", "click QuitQuitButton", "wait 0.1");
		Assert.Equal(new[] { "In-GameMenuQuitBackground (0, 0, 0)", "In-GameMenuQuitBackground (0, 0, 30)" }, Lines(output, "In-GameMenuQuitBackground"));
		Assert.Equal("In-GameMenuBackground (0, 0, 0)", Lines(output, "In-GameMenuBackground")[1]);
		// Confirming the quit goes through the Loading scene and then to MainMenu.
		Assert.Contains("Scene Loading\nScene MainMenu\n", output);
	}

	[Fact]
	public void AnAdIsShownOnlyEveryNGames()
	{
		List<string> actions = new List<string>();
		for (int round = 0; round < 3; round++)
		{
			actions.AddRange(Taps("click Watch", 11));
			actions.Add("wait 0.1");
			actions.Add("click TryAgainButton");
		}
		string output = Fresh("Difficulty=Normal GameBetweenAds=2 GameSinceLastAd=0", "Game", actions.ToArray());
		// Three failed rounds, with an ad due every 2 games and none since the last, give exactly
		// one interstitial and leave the counter at 0.
		Assert.Single(output.Split('\n'), l => l.StartsWith("AdMob interstitial shown"));
		Assert.Equal(0, OAM.gameSinceLastAd);
	}

	[Fact]
	public void TheFpsTextShowsTheFrameRate()
	{
		string output = Round(0, "wait 1", "show");
		// The stub's Time.deltaTime is a fixed 1/60 s, so the text reads 60.00.
		Assert.Equal("FPS (-11, -7, 0) \"60.00\"", Lines(output, "FPS")[0]);
	}
}
