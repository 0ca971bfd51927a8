using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// End-screen player: moves and fires without any spit limit, aiming shots at the replay and quit
/// buttons.
/// </summary>
public class SalEnd : MonoBehaviour {
	public GameObject spitPrefab;
	public float spitOffsetHeight = 10f;
	public float speed = 1f; //currently unused
	public float edgePosition = 15f; //sets edge of movement for Sal

	//Finds score text to display score at end of game
	void Start() {
		GameObject scoreObj = GameObject.Find ("yourScore");
		Text scoreText = scoreObj.GetComponent<Text> ();
		// Score and high score are static, so they carry over from the last played scene.
		scoreText.text = "Your Score: " + Target1.score;

		GameObject highScoreObj = GameObject.Find ("highScore");
		Text highScoreText = highScoreObj.GetComponent<Text> ();
		highScoreText.text = "High Score: " + HighScore.highScore;
	}

	// Update is called once per frame
	void Update () {


		if ((transform.position.x > -edgePosition) & Input.GetKey(KeyCode.LeftArrow))
		{
			Vector2 pos = transform.position;
			// Movement here is fixed at 0.5 per frame with no moveSpeed field.
			pos.x -= 0.5F;
			transform.position = pos;
		}
		
		if ((transform.position.x < edgePosition) & Input.GetKey(KeyCode.RightArrow)) //this all keeps Sal onscreen horizontally
		{
			Vector2 pos = transform.position;
			pos.x += 0.5F;
			transform.position = pos;
		}

		// No spit count check, so shots are unlimited here.
		if (Input.GetKeyDown (KeyCode.DownArrow)) {
			GameObject newSpit = Instantiate(spitPrefab) as GameObject;//makes a new spit from the prefab.
			
			//sets position to spitOffsetHeight above Sal
			Vector2 pos = transform.position;
			pos.y += spitOffsetHeight;
			newSpit.transform.position = pos;
		}
	}
}
