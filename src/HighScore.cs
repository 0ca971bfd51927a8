using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour {

		public static int highScore;
		public static Text highText;

	/// <summary>
	/// Reads the saved value, then writes it back so the key always exists for the later GetInt
	/// comparison.
	/// </summary>
	void Awake() {
		if (PlayerPrefs.HasKey ("SpitHighScore")) {
			highScore = PlayerPrefs.GetInt ("SpitHighScore");
		}
		PlayerPrefs.SetInt ("SpitHighScore", highScore);
	}

	// Use this for initialization
	void Start () {
		highText = GetComponent<Text> ();

		highText.text = "High Score: " + highScore.ToString ();
	}

	//updates current high score if player scored higher than past high score
	public static void updateHighScore (int currentScore) {
		// The displayed high score follows the caller; only the saved value is guarded by the
		// comparison.
		highScore = currentScore;
		if (highScore > PlayerPrefs.GetInt ("SpitHighScore")) {
			PlayerPrefs.SetInt ("SpitHighScore", highScore);
		}
		highText.text = "High Score: " + highScore.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
