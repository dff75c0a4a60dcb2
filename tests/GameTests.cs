/*
 * xUnit tests drive the built levels through Program.Run and check GUI texts, positions, time
 * scale and the saved record; because they share the engine's static state, parallel runs are off
 * and each test loads a level first.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	static GameObject Find(string name) => GameObject.Find(name);
	static int Score => Find("Generate").GetComponent<Generate>().score;
	static float X(string name) => Find(name).transform.position.x;

	// A level as the start builds it, after its first frame.
	static void Load(int level, string culture = "en-US", int record = 0) {
		// systemLanguage reads CurrentUICulture, so this picks the language of the textures.
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		PlayerPrefs.SetInt("score", record);
		Engine.build = Program.Build;
		Engine.Load(level);
		// One frame (0.02 s rounds to 1) runs Awake, Start, Update and OnGUI, so texts and
		// textures are set before any assertion.
		Program.Run("wait 0.02");
	}

	[Theory]
	[InlineData("tr-TR", "Rekor : 7", "Turkish")]
	[InlineData("en-US", "Highscore : 7", "English")]
	public void MenuShowsRecordAndPicturesInTheLanguage(string culture, string label, string pictures) {
		Load(0, culture, 7);
		Assert.Contains(label, Engine.texts);
		foreach (var n in new[] { "Start", "Tap", "AboutButton", "AboutPage", "Return" })
			Assert.Equal(n + " (" + pictures + ")", Find(n).GetComponent<Renderer>().material.mainTexture.name);
	}

	[Fact]
	public void MenuClicksOpenAboutReturnStartAndQuit() {
		Load(0);
		Program.Run("click AboutButton");
		Assert.Equal(Find("About").GetComponent<Camera>(), Camera.main);
		Program.Run("click Return");
		Assert.Equal(Find("Men").GetComponent<Camera>(), Camera.main);
		Program.Run("click Start");
		Assert.Equal(1, Application.loadedLevel);
		Load(0);
		Program.Run("tap Tap");
		Assert.Equal(1, Application.loadedLevel);
		Load(0);
		Program.Run("click Quit");
		Assert.True(Application.quit);
	}

	[Fact]
	public void CameraSwitchHidesStartImAndMovesMen() {
		Load(0);
		Program.Run("send Men changeCamWillYa false");
		// Find only searches active objects, so null means StartIm was deactivated.
		Assert.Equal((null, 33.25f), (Find("StartIm"), X("Men")));
		Program.Run("send Men changeCamWillYa true");
		Assert.Equal((true, 0f), (Find("StartIm") != null, X("Men")));
	}

	[Fact]
	public void HighScoreStartsAtZeroAndKeepsWhatIsSet() {
		Load(0);
		PlayerPrefs.DeleteAll();
		var h = Find("Record").GetComponent<HighScore>();
		Assert.Equal(0, h.GetScore());
		Assert.True(PlayerPrefs.HasKey("score"));
		h.SetScore(12);
		Assert.Equal(12, h.GetScore());
	}

	[Theory]
	[InlineData(100, 100)]
	[InlineData(1, 3)]
	public void RoundCountsBirdsShowsHudAndKeepsOnlyABeatenRecord(int record, int kept) {
		Load(1, record: record);
		// An inactive player gets no Update and no collisions, so the round runs without dying.
		Find("Player").SetActive(false);
		// Five seconds are 300 frames.
		Program.Run("wait 5");
		Assert.Equal((3, 3), (Score, Engine.objects.Count(g => g.name == "Kus")));
		// A record of 100 outlives a score of 3, but a record of 1 is replaced by 3.
		Assert.Equal(new[] { "Score  :  3", "Time Spend :  5 sn", "Highscore :  " + kept }, Engine.texts);
		Assert.Equal(kept, PlayerPrefs.GetInt("score"));
	}

	[Fact]
	public void PlayerJumpsAndDiesOffScreenOrHitByABird() {
		Load(1);
		Program.Run("key space");
		Assert.True(Find("Player").GetComponent<Rigidbody2D>().velocity.y > 0);
		Program.Run("wait 2");
		Assert.Equal(0, Time.timeScale);
		Load(1);
		var player = Find("Player");
		// With gravity off the player stays on screen, so only a bird can end the round.
		player.GetComponent<Rigidbody2D>().gravityScale = 0;
		Program.Run("wait 1.5");
		Assert.Equal(1, Time.timeScale);
		// Putting the player on a bird makes the next frame's contact check fire
		// OnCollisionEnter2D.
		player.transform.position = Find("Kus").transform.position;
		Program.Run("wait 0.02");
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void BirdsSpeedUpLaterInTheRoundAndCloudsStartBelowTheirPrefab() {
		Load(1);
		Find("Player").SetActive(false);
		Program.Run("wait 3.2");
		var early = Engine.objects.Last(g => g.name == "Kus").GetComponent<Obstacle>();
		Assert.InRange(Find("Bulut1").transform.position.y, 0f, 4f);
		Program.Run("wait 60");
		Assert.Equal(-4f, early.ayarlama);
		Assert.True(Engine.objects.Last(g => g.name == "Kus").GetComponent<Obstacle>().ayarlama < -4.5f);
	}

	[Fact]
	public void GameOverFreezesTheRoundAndTheButtonsLoadLevels() {
		Load(1, record: 50);
		Program.Run("wait 3");
		Assert.Equal(new[] { "Score  :  1", "Time Spend :  1 sn", "Highscore :  50" }, Engine.texts);
		Assert.Equal((0.236089f, -0.035595f), (X("End"), Camera.main.transform.position.x));
		Program.Run("send ReplayButton acla");
		// The load requested by acla takes effect at the end of a frame, so the wait lets the new
		// round run.
		Program.Run("wait 0.5");
		Assert.Equal(new[] { "Score  :  0", "Time Spend :  0 sn", "Highscore :  50" }, Engine.texts);
		Assert.Equal((1110.2361f, 1f), (X("End"), Time.timeScale));
		Program.Run("send MenuButton acla");
		Assert.Equal(0, Application.loadedLevel);
		Replay.changeTheLevel();
		// A requested level is only loaded at the end of a frame, so one frame is needed before
		// checking loadedLevel.
		Program.Run("wait 0.02");
		Assert.Equal(1, Application.loadedLevel);
	}
}
