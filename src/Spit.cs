using UnityEngine;

public class Spit : MonoBehaviour {
	
	public static float bottomY = -35f;
	public static bool fan;
	
	public Rigidbody2D rb2d;
	
	// Use this for initialization
	void Start () {
		rb2d = GetComponent<Rigidbody2D> ();
		rb2d.mass = Arena.massAmt;

		//determines whether fan is in that level or not
		if (GameObject.FindGameObjectsWithTag ("Fan").Length > 0) {
			fan = true;
		} else {
			fan = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Impulse applied every frame acts as frame-rate dependent gravity.
		rb2d.AddForce(transform.up * -1.0f, ForceMode2D.Impulse); //adds gravity to Spit
		if (transform.position.y < bottomY) {
			Destroy (gameObject);
			endCheck();
		}
		if (fan == true) {
			// A fan pushes spit leftward each frame.
			rb2d.AddForce (transform.right * -1f, ForceMode2D.Impulse);
		}
	}
	//checks if game's over each time a spit object is deleted
	public static void endCheck() {
		// Counts the spit being destroyed too, since Destroy takes effect at frame end; hence
		// fewer than 2 means none other left.
		if (Arena.numTargets > 0 && GameObject.FindGameObjectsWithTag("Spit").Length < 2 && Arena.numBottles < 1 && Sal.spits == 0) {
			Application.LoadLevel("_GameOver");
		}
	}
}
