using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public class Target1 : MonoBehaviour {
	public Text scoreText; //displays score
	public Text highScoreText; //displays high score
	public static int score; //holds player's score
	public bool beenHit = false;
	public float edgePosition = 18.5f;
	/// <summary>
	/// Speed grows 4 per door passed: progress 2 gives 18.
	/// </summary>
	public float speed = 10f; //set from the player's progress in Start()
	public float bottomY = -35f;
	
	// Use this for initialization
	void Start () {
		GameObject tmpObj = GameObject.Find("ScoreCounter");
		scoreText = tmpObj.GetComponent<Text>();
		scoreText.text = "Current Score: " + score.ToString();
		
		// Overwrites any inspector value.
		speed =  10f + Door.progress * 4f; //increases target velocity through doorways
	}

	//Moves the target back and forth between the edges
	public void Update () {
		Vector2 pos = transform.position;
		pos.x += speed*Time.deltaTime;
		transform.position = pos;

		// Speed sign flips past either edge, so targets bounce between -18.5 and 18.5.
		if(pos.x > edgePosition)
			speed = -Mathf.Abs(speed);
		else if(pos.x < -edgePosition)
			speed = Mathf.Abs(speed);
		
		if(transform.position.y < bottomY){
			Destroy(gameObject);
			// A falling target may end the game if the other conditions already hold.
			Spit.endCheck();
		}
	}

	//For target movement when the target gets hit by a spit
	void OnCollisionEnter2D(Collision2D coll){
		GameObject other = coll.gameObject;
		if (other.tag == "Spit") {
			Destroy (other);
			if(!beenHit){
				// Requires an Arena component on the main camera.
				Arena ArenaScript = ((Arena)Camera.main.GetComponent(typeof(Arena))); 
				ArenaScript.RemoveTarget ();
				beenHit = true;
				gameObject.AddComponent<Rigidbody2D>().gravityScale = 4;

				//Updates current score
				score = int.Parse (scoreText.text.Split (' ').LastOrDefault());
				score += 100;
				scoreText.text = "Current Score: " + score.ToString ();

				// Each hit is worth 100; the high score follows the current score once passed.
				if (score > HighScore.highScore) {
					HighScore.updateHighScore(score);
				}
			}
		}
	}
}
