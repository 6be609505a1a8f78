/*
 * Launches the language, menu, help, promo and loading scenes through Session. It checks the
 * printed object lines, saved preferences, the exposed statics and the host's log lines for scene
 * loads, opened pages, notifications and quitting. A panel counts as open at z 0.2 and put away at
 * z 30. The ads tests point the WWW_SERVER environment variable at a port from FreePort, which is
 * either left closed or served once by an HttpListener. They clear the variable in finally so
 * later launches cannot reach it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using static Session;

public class MenuTests
{
	[Fact]
	public void FirstLaunchWritesDefaultsOncePlaysMusicAndSavesTheLanguageThenLaterLaunchesOfferThePromo()
	{
		// Set to something other than NeverSleep so the check below shows that the launch itself
		// changed it.
		Screen.sleepTimeout = 30;
		string first = Fresh("", "SelectLanguage", "show", "click Flag_DE", "wait 0.1");
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal("Soundtrack (0, 0, 0) playing", Lines(first, "Soundtrack")[0]);
		Assert.Equal("1.0", PlayerPrefs.GetString("Version"));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelHSHard199"));
		Assert.Equal(3, PlayerPrefs.GetInt("Language"));
		Assert.Contains("Scene Loading\nScene MainMenu\n", first);
		Assert.True(GameObject.Find("Soundtrack").GetComponent<AudioSource>().isPlaying);
		Assert.True(GameObject.Find("AdsManager") != null);
		Assert.True(GameObject.Find("Flag_DE") == null);

		// Play keeps the saved preferences, so this second launch sees the Version written above.
		// It must keep Music at 0 instead of rewriting defaults, leave the soundtrack stopped and
		// go to the promo rather than the menu.
		PlayerPrefs.SetInt("Music", 0);
		string second = Play("SelectLanguage", "show", "click Flag_UKUS", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.Equal("Soundtrack (0, 0, 0)", Lines(second, "Soundtrack")[0]);
		Assert.Contains("Scene Loading\nScene CrossPromo\n", second);
	}

	[Fact]
	public void LoadingOpensTheSavedScene()
	{
		Assert.Contains("Scene Loading\nScene Help\n", Fresh("Scene=Help", "Loading", "wait 0.1"));
	}

	[Fact]
	public void CrossPromoInstallRecordsItAndOpensTheStorePage()
	{
		string output = Fresh("isCrossPromoInstalled=0", "CrossPromo", "click InstallButton", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("isCrossPromoInstalled"));
		Assert.Contains("Page opened: market://details?id=", output);
		Assert.Contains("Scene Loading\nScene MainMenu\n", output);
	}

	[Fact]
	public void CrossPromoMaybeLaterGoesToTheMenuAndAsksAgainNextTime()
	{
		string output = Fresh("isCrossPromoInstalled=0", "CrossPromo", "click MaybeLaterButton", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("isCrossPromoInstalled"));
		Assert.DoesNotContain("Page opened", output);
		Assert.Contains("Scene Loading\nScene MainMenu\n", output);
	}

	[Fact]
	public void MainMenuShowsTheSavedLanguageAndEscapeQuits()
	{
		string output = Fresh("Language=1", "MainMenu", "show", "key Escape", "show");
		Assert.Equal("NewGameButtonText (0, 3, -0.1) \"新しくゲームをはじめる\"", Lines(output, "NewGameButtonText")[0]);
		Assert.Equal("JapaneseFont", GameObject.Find("NewGameButtonText").GetComponent<TextMesh>().font.name);
		Assert.Equal("JapaneseFontMaterial", GameObject.Find("CreditsText").GetComponent<Renderer>().material.name);
		Assert.EndsWith("Application quit\n", output);
		// After the quit the second show prints nothing, so the output ends with the quit line and
		// only the first show listed the MenuLoop object.
		Assert.Single(Lines(output, "MenuLoop"));
	}

	[Fact]
	public void NewGameOnNormalSavesTheDifficultyResetsItsScoresAndTheProgressThenShowsHelp()
	{
		// Normal resets only the LevelHSNormal keys, so the Easy score 700 survives while the
		// Normal 900 becomes 0, along with both progress indices. The second DifficultyBackground
		// line is the show after Yes.
		string output = Fresh("LevelHSNormal5=900 LevelHSEasy5=700 UnlockedLevel=7 SelectedLevel=7", "MainMenu",
			"click NewGameButton", "show", "click NewGameYesButton", "show", "click NormalButton", "wait 0.1");
		Assert.Equal("NewGameBackground (0, 0, 0.2)", Lines(output, "NewGameBackground")[0]);
		Assert.Equal("DifficultyBackground (0, 0, 0.2)", Lines(output, "DifficultyBackground")[1]);
		Assert.Equal("Normal", PlayerPrefs.GetString("Difficulty"));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelHSNormal5"));
		Assert.Equal(700, PlayerPrefs.GetInt("LevelHSEasy5"));
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Contains("Scene Loading\nScene Help\n", output);
	}

	[Fact]
	public void NoAndCancelBringTheMenuBack()
	{
		string output = Fresh("", "MainMenu", "click NewGameButton", "click NewGameNoButton", "show",
			"click NewGameButton", "click NewGameYesButton", "click DifficultyCancelButton", "show");
		// No and Cancel both leave the panels at z 30 with no text hidden, the state IDLE and no
		// Difficulty key saved.
		Assert.Equal(new[] { "NewGameBackground (0, 0, 30)", "NewGameBackground (0, 0, 30)" }, Lines(output, "NewGameBackground"));
		Assert.Equal("DifficultyBackground (0, 0, 30)", Lines(output, "DifficultyBackground")[1]);
		Assert.DoesNotContain("hidden", output);
		Assert.Equal("IDLE", MenuLoop.mainMenuState);
		Assert.False(PlayerPrefs.HasKey("Difficulty"));
	}

	[Fact]
	public void OptionsMusicToggleChangesTheLabelThePlaybackAndTheSavedValue()
	{
		string output = Fresh("Music=1", "MainMenu", "click OptionsButton", "click MusicButton", "show", "prefs Music",
			"click MusicButton", "show", "prefs Music", "click OptionsBackButton", "show");
		// Starting from Music=1, the first click stops playback and saves 0, and the second
		// restarts it and saves 1. Back then moves the button to z 30 while the menu text shows
		// again.
		Assert.Equal(new[] { "MusicButton (0, 1.5, 0.2) \"Music Off\"", "MusicButton (0, 1.5, 0.2) \"Music On\"", "MusicButton (0, 1.5, 30) \"Music On\"" },
			Lines(output, "MusicButton"));
		Assert.Equal(new[] { "Soundtrack (0, 0, 0)", "Soundtrack (0, 0, 0) playing", "Soundtrack (0, 0, 0) playing" }, Lines(output, "Soundtrack"));
		Assert.Contains("Music = 0\n", output);
		Assert.Contains("Music = 1\n", output);
		Assert.DoesNotContain("hidden", Lines(output, "NewGameButtonText")[2]);
	}

	[Fact]
	public void CreditsOpenAndGoBack()
	{
		string output = Fresh("", "MainMenu", "click CreditsButton", "show", "click CreditsBackButton", "show");
		Assert.Equal(new[] { "CreditsBackground (0, 0, 0.2)", "CreditsBackground (0, 0, 30)" }, Lines(output, "CreditsBackground"));
		Assert.Equal(new[] { "NewGameButtonText (0, 3, -0.1) hidden", "NewGameButtonText (0, 3, -0.1) \"New Game\"" }, Lines(output, "NewGameButtonText"));
		Assert.StartsWith("CreditsText (0, 1, 0.1) \"Programming:", Lines(output, "CreditsText")[0]);
	}

	[Fact]
	public void HelpShowsTheSavedLanguageAndContinueAsksForLevelSelect()
	{
		string output = Fresh("Language=2", "Help", "show", "click ContinueButton", "wait 0.1");
		Assert.StartsWith("HelpText (-3, 2, -0.1) \"Elige tres cubos", Lines(output, "HelpText")[0]);
		Assert.Equal("ContinueButton (0, -5, 0) \"Continuar\"", Lines(output, "ContinueButton")[0]);
		Assert.Equal("LevelSelect", PlayerPrefs.GetString("Scene"));
		Assert.Contains("Scene Loading\nScene LevelSelect\n", output);
	}

	[Fact]
	public void ClickArrowStepsBothWaysThroughFourHeadings()
	{
		// Each call is a new launch from the same starting pose, and wait 5 lets the easing
		// finish. With four headings, five clicks at x 9 wrap once and land one heading on, while
		// two clicks at x 3 land two headings the other way. Facing accepts either sign of the
		// quaternion.
		Fresh("", "Help", "mouse 9 -1", "mouse 9 -1", "mouse 9 -1", "mouse 9 -1", "mouse 9 -1", "wait 5");
		Assert.True(Facing(Find("MainObject"), Quaternion.Euler(70, 180, 135)));
		Play("Help", "mouse 3 -1", "mouse 3 -1", "wait 5");
		Assert.True(Facing(Find("MainObject"), Quaternion.Euler(70, 180, 225)));
	}

	[Fact]
	public void RotateObjectEasesTheMenuCubeToItsPose()
	{
		Fresh("", "MainMenu", "wait 5");
		Assert.True(Facing(Find("MenuCube"), Quaternion.Euler(-10, 135, 10)));
	}

	[Fact]
	public void EachLaunchReplacesTheLastLaunchsNotifications()
	{
		string first = Fresh("", "SelectLanguage");
		int[] ids = { PlayerPrefs.GetInt("Notification1"), PlayerPrefs.GetInt("Notification2"), PlayerPrefs.GetInt("Notification3") };
		// The first launch schedules three notifications and cancels none. The third one waits
		// 1209600 s.
		Assert.Contains("Notification " + ids[2] + " scheduled in 1209600 s", first);
		Assert.DoesNotContain("cancelled", first);
		// The relaunch cancels all three ids saved before and schedules new ones numbered above
		// them, the first in 86400 s.
		string second = Play("SelectLanguage");
		foreach (int id in ids)
			Assert.Contains("Notification " + id + " cancelled", second);
		Assert.Contains("Notification " + PlayerPrefs.GetInt("Notification1") + " scheduled in 86400 s", second);
		Assert.True(PlayerPrefs.GetInt("Notification1") > ids[2]);
	}

	[Fact]
	public void MainMenuAsksForAReview()
	{
		Assert.Contains("Review prompt: ", Fresh("", "MainMenu"));
	}

	/// <summary>
	/// Binding port 0 lets the OS pick a free loopback port. Stopping the listener releases it, so
	/// a later connect finds nothing there unless a test listens on it.
	/// </summary>
	static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	[Fact]
	public void AdsConfigThatCannotBeFetchedFallsBackToTheStoredCountOrFour()
	{
		Environment.SetEnvironmentVariable("WWW_SERVER", "http://localhost:" + FreePort());
		try
		{
			Fresh("", "Help");
			// With nothing answering, the interval falls back to 4 and is stored. In the second
			// launch, a stored 2 and GameSinceLastAd 1 are kept instead.
			Assert.Equal(4, OAM.gameBetweenAds);
			Assert.Equal(4, PlayerPrefs.GetInt("GameBetweenAds"));
			Fresh("GameBetweenAds=2 GameSinceLastAd=1", "Help");
			Assert.Equal(2, OAM.gameBetweenAds);
			Assert.Equal(1, OAM.gameSinceLastAd);
		}
		finally
		{
			Environment.SetEnvironmentVariable("WWW_SERVER", null);
		}
	}

	[Fact]
	public void AdsConfigReadsTheCountFromTheServer()
	{
		int port = FreePort();
		HttpListener server = new HttpListener();
		server.Prefixes.Add("http://localhost:" + port + "/");
		server.Start();
		string asked = null;
		// Serves one request on a worker thread, records its path and answers with text whose
		// leading number 6 must replace the stored 2.
		Task serving = Task.Run(() =>
		{
			HttpListenerContext context = server.GetContext();
			asked = context.Request.Url.AbsolutePath;
			byte[] body = Encoding.UTF8.GetBytes("6 games");
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		});
		Environment.SetEnvironmentVariable("WWW_SERVER", "http://localhost:" + port);
		try
		{
			Fresh("GameBetweenAds=2", "Help");
			Assert.Equal(6, OAM.gameBetweenAds);
			Assert.Equal(6, PlayerPrefs.GetInt("GameBetweenAds"));
			Assert.StartsWith("/OAM/", asked);
		}
		finally
		{
			Environment.SetEnvironmentVariable("WWW_SERVER", null);
			server.Stop();
		}
	}
}
