using UnityEngine;

public class Target2 : Target1 { //any variables from Target1 are automatically included here
	public float yDirVariable = 3f; //use this to make targets bob and weave up and down


	// Update is called once per frame
	void Update () {
		// Movement and edge bounce come from Target1.
		base.Update(); //calls Target1's update method too
		
		//adds bobbing up and down until it is hit by a spit.
		if (!beenHit) {
			Vector2 pos = transform.position;
			// Sets y directly, overriding height; with 3 the cycle lasts 2/3 second over range -4
			// to 4.
			pos.y = Mathf.Cos (Time.time * Mathf.PI * yDirVariable) * 4f;
			transform.position = pos;
		}
	}
}
