using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public class Sal : MonoBehaviour {

	//Variables
		public Text spitText; //spit count text
		public GameObject spitPrefab; //a single spit
		public float spitOffsetHeight = 10f; //how high spits show up
		public float edgePosition = 15f; //edge of game movement
		public float speed = 1f; //currently unused
		public float moveSpeed = 0.5f; //you can adjust how fast sal goes left
		public static int spitCount = 5; //number of spits per bottle
		public static int spits = 5; //keeps track of number of spits player has
		public static bool reallyTheEnd; //end of game when user loses

	// Use this for initialization
	void Start () {
		//finds spit GameObject
		GameObject tmpObj = GameObject.Find("SpitCounter");
		//assigns the spitText variable to its text component
		spitText = tmpObj.GetComponent<Text>();
		//updates its text to reflect remaining spits
		spitText.text = "Spits Remaining: " + spitCount;
	}
	
	// Update is called once per frame
	void Update () {

		//if you hold the left arrow key, Sal will move left
		if (transform.position.x > -edgePosition & Input.GetKey (KeyCode.LeftArrow)) {
			// Moves a fixed step per frame, so speed depends on frame rate.
			Vector2 pos = transform.position;
			pos.x -= moveSpeed;
			transform.position = pos;
		}
		//if you hold the right arrow key, Sal will move right
		if (transform.position.x < edgePosition & Input.GetKey (KeyCode.RightArrow)) {
			Vector2 pos = transform.position;
			// Right movement uses a fixed 0.5 rather than moveSpeed, so changing moveSpeed only
			// affects leftward motion.
			pos.x += 0.5f;
			transform.position = pos;
		}
		//if you have spits, the game isn't over yet, and you press the down arrow key, Sal can shoot spit
		if (spits > 0 & !reallyTheEnd & Input.GetKeyDown (KeyCode.DownArrow)) {
				//Instantiate spit at spitOffsetHeight above Sal
				GameObject newSpit = Instantiate (spitPrefab) as GameObject;
				Vector2 pos = transform.position;
				pos.y += spitOffsetHeight;
				newSpit.transform.position = pos;
				
				//Spits and changing color code to show how Spits left
				spits = int.Parse (spitText.text.Split (' ').LastOrDefault ());
				if (spits > 0) {
					spits--;
				}
				spitText.text = "Spits Remaining: " + spits.ToString (); //displays one less spit than before
				// Red at one or zero spits left.
				if (spits < 2) {
					spitText.color = Color.red; //text turns color when user is close to running out of spits
				}
				//if you run out of spits, you lose a water bottle
				if (spits < 1) {
					
					// Refill costs one bottle; with none left, spits stay at zero.
					if (Arena.numBottles > 0) {
						Arena.DeleteBottle (); //Deletes a static water bottle from container in Arena script
						spits = spitCount; //resets number of spits
						spitText.text = "Spits Remaining: " + spits.ToString (); //updates text to show new spits left
						spitText.color = Color.white; //changes color back to white to show the user has more spits
					}
				//if you don't have any water bottles left, the game is over.
				if (Arena.numBottles == -1) {
					reallyTheEnd = true;	
					}
				}

		}
	}
}
