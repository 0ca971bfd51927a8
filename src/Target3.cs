using UnityEngine;

public class Target3 : Target1 {//any variables from Target1 are automatically included here
	public float chanceToChangeDirections = 0.02f; //chance per physics step to reverse direction
	/// <summary>
	/// At 0.02 per physics step, about once a second with the default 50 steps per second.
	/// </summary>
	void FixedUpdate() {
		//adjusting target's constant direction
				if(Random.value < chanceToChangeDirections)
					speed *= -1;
	}
}
