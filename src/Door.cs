using UnityEngine;

/// <summary>
/// Entering the door with the player advances the level; levels cycle 1, 2, then back to scene 0.
/// </summary>
public class Door : MonoBehaviour {

	public static int progress; //dynamically changing static int to determine level of difficulty
		

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Checks if door is triggered, increments level of game accordingly
	void OnCollisionEnter2D(Collision2D coll) {
		GameObject other = coll.gameObject;
		if (other.tag == "Sal") {
			Arena.gameLevel++;
			// Counters are reset before loading because statics outlive the scene.
			Arena.numTargets = 3;
			progress++;
			switch(Arena.gameLevel) {
			case 1:
				Application.LoadLevel ("_Scene1");
				Sal.spits = Sal.spitCount;
				break;
			case 2:
				Application.LoadLevel ("_Scene2");
				Sal.spits = Sal.spitCount;
				break;
			case 3:
				Application.LoadLevel ("_Scene0");
				// Level wraps to 0 while progress keeps growing, so difficulty keeps rising across
				// cycles.
				Arena.gameLevel = 0;
				Sal.spits = Sal.spitCount;
				break;
			default:
				break;
			}
		}
	}
}
