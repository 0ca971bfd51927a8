// Plays the levels as the host program lays them out, frame by frame, as a player would.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	const KeyCode left = KeyCode.LeftArrow, right = KeyCode.RightArrow, down = KeyCode.DownArrow;

	//The scripts keep their state in statics, so each test starts them as a new game would
	public GameTests() {
		PlayerPrefs.path = Path.GetTempFileName();
		Arena.numBottles = 2;
		Arena.numTargets = 3;
		Arena.gameLevel = 0;
		Arena.massAmt = 2f;
		Door.progress = 0;
		Sal.spits = 5;
		Target1.score = 0;
		HighScore.highScore = 0;
		Engine.quitting = false;
		Host.Register();
	}

	static void Play(string level) {
		Engine.Load(level);
		Engine.Frame();
	}

	static void Frames(int count, params KeyCode[] keys) {
		for (int i = 0; i < count; ++i) {
			Engine.Frame(keys);
		}
	}

	static void Until(Func<bool> done, params KeyCode[] keys) {
		for (int i = 0; i < 1000 && !done(); ++i) {
			Engine.Frame(keys);
		}
		Assert.True(done());
	}

	static string Text(string name) {
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	static GameObject[] Tagged(string tag) {
		return GameObject.FindGameObjectsWithTag(tag);
	}

	//Presses and lets go of the down arrow; returns how many spits came out of Sal, 10 above it
	static int Spit() {
		Engine.Frame(down);
		int made = Tagged("Spit").Count(s => s.transform.position.y == 18f);
		Engine.Frame();
		return made;
	}

	//Spits at the first target still up until any is hit: when it will be where the spit gets down
	//(a fan blows the spit about 12 to the left on the way), and no other spit is falling
	static void Hit() {
		int score = Target1.score;
		float landing = GameObject.Find("Sal").transform.position.x - (Tagged("Fan").Length > 0 ? 12f : 0f);
		for (int i = 0; i < 5000 && Target1.score == score; ++i) {
			Target1 target = Engine.level.Select(o => o.GetComponent<Target1>()).First(t => t != null && !t.beenHit);
			float ahead = target.transform.position.x + target.speed * Time.deltaTime * 50;
			Engine.Frame(Math.Abs(ahead - landing) < 0.5f && Tagged("Spit").Length == 0 ? [down] : []);
		}
		Assert.NotEqual(score, Target1.score);
	}

	[Fact]
	public void TitleTargetFallsWhenHitAndLeavingTheBottomLoadsTheFirstLevel() {
		Play("_Start");
		StartTarget target = GameObject.Find("StartTarget").GetComponent<StartTarget>();
		Spit();
		Until(() => target.beenHit);
		Frames(20);
		Assert.True(target.transform.position.y < 0);
		Assert.Equal("_Start", Engine.levelName);
		Until(() => Engine.levelName == "_Scene0");
	}

	[Fact]
	public void ArrowsMoveSalUntilItsEdge() {
		foreach (string level in new[] { "_Scene0", "_GameOver" }) {
			Play(level);
			Transform sal = GameObject.Find("Sal").transform;
			Frames(4, left);
			Assert.Equal(-2f, sal.position.x);
			Frames(40, right);
			Assert.Equal(15f, sal.position.x);
		}
	}

	[Fact]
	public void SpitsCountDownTurnRedAndRefillFromABottle() {
		Play("_Scene0");
		Text counter = GameObject.Find("SpitCounter").GetComponent<Text>();
		for (int bottles = 1; bottles >= -1; --bottles) {
			for (int spits = 4; spits >= 1; --spits) {
				Assert.Equal(1, Spit());
				Assert.Equal("Spits Remaining: " + spits, counter.text);
				Assert.Equal(spits < 2, counter.color == Color.red);
			}
			Assert.Equal(1, Spit());
			Assert.Equal(bottles < 0 ? "Spits Remaining: 0" : "Spits Remaining: 5", counter.text);
			Assert.Equal(Math.Max(bottles, 0), Tagged("WaterBottle").Length);
		}
		Assert.Equal(0, Spit());
	}

	[Fact]
	public void HitAddsToTheScoreDropsTheTargetAndSavesTheHighScore() {
		Play("_Scene0");
		Hit();
		Frames(10);
		Assert.Single(Tagged("Target1"), t => t.transform.position.y < 0);
		Assert.Equal("Current Score: 100", Text("ScoreCounter"));
		Assert.Equal("High Score: 100", Text("HighScore"));
		Assert.Equal(100, PlayerPrefs.GetInt("SpitHighScore"));
	}

	[Fact]
	public void TargetsBounceBobAndTurnAtRandom() {
		Door.progress = 2;
		Play("_Scene0");
		Target1 bouncing = Tagged("Target1")[0].GetComponent<Target1>();
		Assert.Equal(18f, bouncing.speed);
		float min = 0, max = 0;
		for (int i = 0; i < 300; ++i) {
			Engine.Frame();
			min = Math.Min(min, bouncing.transform.position.x);
			max = Math.Max(max, bouncing.transform.position.x);
		}
		Assert.InRange(max, 18.5f, 18.9f);
		Assert.InRange(min, -18.9f, -18.5f);

		Play("_Scene1");
		Transform bobbing = Tagged("Target2")[0].transform;
		float[] heights = Enumerable.Range(0, 30).Select(i => { Engine.Frame(); return bobbing.position.y; }).ToArray();
		Assert.InRange(heights.Max() - heights.Min(), 6f, 8f);
		Hit();
		Frames(40);
		foreach (GameObject target in Tagged("Target2")) {
			Assert.Equal(target.GetComponent<Target1>().beenHit, target.transform.position.y < -5);
		}

		Play("_Scene2");
		Target1[] turning = Tagged("Target3").Select(o => o.GetComponent<Target1>()).ToArray();
		int turns = 0;
		for (int i = 0; i < 300; ++i) {
			float[] before = turning.Select(t => t.speed).ToArray();
			Engine.Frame();
			turns += turning.Where((t, n) => t.speed != before[n] && Math.Abs(t.transform.position.x) < 18f).Count();
		}
		Assert.True(turns > 0);
	}

	[Fact]
	public void ThirdHitBringsTheDoorAndItLeadsRoundTheLevels() {
		Play("_Scene0");
		while (Arena.numTargets > 1) {
			Hit();
		}
		Assert.Null(GameObject.Find("Door"));
		Hit();
		foreach (string next in new[] { "_Scene1", "_Scene2", "_Scene0" }) {
			Engine.Frame();
			Assert.NotNull(GameObject.Find("Door"));
			Until(() => Engine.levelName == next, right);
			Engine.Frame();
			//Later levels start with two targets down, since Target3's random turns make hitting it a gamble
			if (next != "_Scene0") {
				foreach (GameObject target in Engine.level.Where(o => o.GetComponent<Target1>() != null).Skip(1)) {
					GameObject.Destroy(target);
				}
				Arena.numTargets = 1;
				Hit();
			}
		}
		Assert.Equal(1, Spit());
		Assert.Equal(2f / 1.5f, Tagged("Spit")[0].GetComponent<Rigidbody2D>().mass);
	}

	[Fact]
	public void FanBlowsSpitsLeft() {
		foreach (string level in new[] { "_Scene0", "_Scene2" }) {
			Play(level);
			Spit();
			Frames(10);
			Assert.Equal(level == "_Scene2", Tagged("Spit")[0].transform.position.x < 0);
		}
	}

	[Fact]
	public void GameEndsWhenTheLastSpitLeavesTheBottomWithTargetsLeft() {
		Play("_Scene0");
		Frames(30, left);
		for (int i = 0; i < 15; ++i) {
			Spit();
		}
		Until(() => Tagged("Spit").Length == 1);
		Assert.Equal("_Scene0", Engine.levelName);
		Until(() => Engine.levelName == "_GameOver");
	}

	[Fact]
	public void GameOverShowsTheScoresAndItsButtonsReplayOrQuit() {
		Target1.score = 300;
		HighScore.highScore = 500;
		Door.progress = 3;
		Arena.numBottles = 0;
		Play("_GameOver");
		Assert.Equal("Your Score: 300", Text("yourScore"));
		Assert.Equal("High Score: 500", Text("highScore"));
		Frames(16, left);
		Spit();
		Until(() => Engine.levelName == "_Scene0");
		Assert.Equal((0, 2, 0), (Target1.score, Arena.numBottles, Door.progress));

		Play("_GameOver");
		Frames(16, right);
		Spit();
		Until(() => Engine.quitting);
	}

	[Fact]
	public void SavedHighScoreIsShownAtTheNextStartAndALowerScoreKeepsIt() {
		PlayerPrefs.SetInt("SpitHighScore", 300);
		Play("_Scene0");
		Assert.Equal("High Score: 300", Text("HighScore"));
		Hit();
		Assert.Equal("High Score: 300", Text("HighScore"));
		Assert.Equal(300, PlayerPrefs.GetInt("SpitHighScore"));
	}
}
