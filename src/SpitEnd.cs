using UnityEngine;

public class SpitEnd : MonoBehaviour {
	
	public static float bottomY = -35f;
	public static bool fan;
	public float spitSpeed = -2000f;
	public float massAmt = 2f; //default mass
	
	public Rigidbody2D rb2d;

	// Use this for initialization
	void Start () {

	}

	
	// Update is called once per frame
	void Update () {
		if (transform.position.y < bottomY) {
			Destroy (gameObject);
		}
	}

	//Checks for collisions with buttons
	void OnCollisionEnter2D(Collision2D coll) {
		GameObject other = coll.gameObject;
		if (other.name == "playAgain") {
			//sets everything back to original values to restart game for player
			Arena.numBottles = 2;
			Arena.gameLevel = 0;
			Door.progress = 0;
			Sal.reallyTheEnd = false;
			Sal.spits = Sal.spitCount;
			Target1.score = 0;
			Arena.numTargets = 3;
			Arena.massAmt = 2f;
			Application.LoadLevel("_Scene0");
		} else if (other.name == "Quit") {
			Application.Quit();
		}
	}
}
