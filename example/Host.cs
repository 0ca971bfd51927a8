// Does Unity's part for the scripts: lays out each level they load by name, then plays one frame
// for each key read from standard input and prints the level's texts as they change.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	const float salHeight = 8f; //targets move at 0, spits start 10 above Sal

	//Registers every level under the name the scripts load
	public static void Register() {
		Engine.levels["_Start"] = () => EndLevel(Target("StartTarget", -18, typeof(StartTarget)));
		Engine.levels["_Scene0"] = () => PlayLevel(typeof(Target1));
		Engine.levels["_Scene1"] = () => PlayLevel(typeof(Target2));
		Engine.levels["_Scene2"] = () => PlayLevel(typeof(Target3), Make("Fan", 0, 0));
		Engine.levels["_GameOver"] = () => EndLevel(Make("playAgain", -8, 0, typeof(BoxCollider2D)), Make("Quit", 8, 0, typeof(BoxCollider2D)));
	}

	//Tagged with its own name, which is the tag the scripts look for where they look for one
	static GameObject Make(string name, float x, float y, params Type[] components) {
		GameObject o = new GameObject(name, components) { tag = name };
		o.transform.position = new Vector2(x, y);
		return o;
	}

	static GameObject Target(string name, float x, Type script) {
		GameObject t = Make(name, x, 0, script, typeof(BoxCollider2D));
		t.GetComponent<BoxCollider2D>().size = new Vector2(3, 2);
		return t;
	}

	//Title and game-over screen: the scores and Sal, who spits without limit at what is below
	static GameObject[] EndLevel(params GameObject[] below) {
		GameObject sal = Make("Sal", 0, salHeight, typeof(SalEnd));
		sal.GetComponent<SalEnd>().spitPrefab = Make("Spit", 0, 0, typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(SpitEnd));
		return below.Concat(new[] { Make("yourScore", 0, 0, typeof(Text)), Make("highScore", 0, 0, typeof(Text)), sal }).ToArray();
	}

	static GameObject[] PlayLevel(Type target, params GameObject[] more) {
		GameObject camera = Make("MainCamera", 0, 0, typeof(Camera), typeof(Arena));
		Arena arena = camera.GetComponent<Arena>();
		arena.bottlePrefab = Make("WaterBottle", 0, 0, typeof(WaterBottle));
		arena.doorPrefab = Make("Door", 12, salHeight, typeof(Door), typeof(BoxCollider2D));
		GameObject sal = Make("Sal", 0, salHeight, typeof(Sal), typeof(BoxCollider2D));
		sal.GetComponent<Sal>().spitPrefab = Make("Spit", 0, 0, typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(Spit));
		List<GameObject> level = new List<GameObject> { camera, sal, Make("SpitCounter", 0, 0, typeof(Text)), Make("ScoreCounter", 0, 0, typeof(Text)), Make("HighScore", 0, 0, typeof(Text), typeof(HighScore)) };
		for (int i = 0; i < 3; ++i) {
			level.Add(Target(target.Name, 12 * i - 12, target));
		}
		return level.Concat(more).ToArray();
	}

	//l, r and d hold the left, right and down arrows for a frame; any other character is a frame with no key
	static void Main() {
		Register();
		Engine.Load("_Start");
		string name = null, shown = "";
		void Show() {
			if (name != Engine.levelName) {
				Console.WriteLine(name = Engine.levelName);
			}
			string texts = string.Join(" | ", Engine.level.Select(o => o.GetComponent<Text>()).Where(t => t?.text != null).Select(t => t.text + (t.color == Color.red ? " (red)" : "")));
			if (texts != shown && texts != "") {
				Console.WriteLine(shown = texts);
			}
		}
		Show();
		for (int c; !Engine.quitting && (c = Console.Read()) >= 0;) {
			if (c != '\n' && c != '\r') {
				Engine.Frame(c == 'l' ? [KeyCode.LeftArrow] : c == 'r' ? [KeyCode.RightArrow] : c == 'd' ? [KeyCode.DownArrow] : []);
				Show();
			}
		}
		if (Engine.quitting) {
			Console.WriteLine("Quit");
		}
	}
}
