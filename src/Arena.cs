using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shared state lives in statics so it survives scene loads; only Start and the instance method
/// RemoveTarget need a component on the main camera.
/// </summary>
public class Arena : MonoBehaviour {

	//Variables
		public GameObject doorPrefab; //end prefab
		public GameObject bottlePrefab; //initial water bottle prefab
		public static List<GameObject> bottleList; //list of bottles kept in arena at all times
		public static int numBottles = 2; //number of bottles left for user
		public static int numTargets = 3; //number of targets left
		private static int bottleIndex;
		public float bottleHeight = 13f;
		public float bottleFarRight = 18f;
		public float bottleSpacing = 2f;
		public static int gameLevel; //current level of game
		public float massAdjust = 1.5f; //adjusts mass of spit -- see next variable
		public static float massAmt = 2f; //current mass of each spit

	
	// Use this for initialization
	void Start () {
		//Container to hold the water bottles
		bottleList = new List<GameObject>();
		//Instantiate the water bottles in a row
		for(int i = 0; i < numBottles; ++i) {
			// Bottles are placed right to left, e.g. with 2 bottles at x=18 and x=16, height 13.
			GameObject bottle = Instantiate(bottlePrefab) as GameObject;
			Vector2 pos = bottle.transform.position;
			pos.y = bottleHeight;
			pos.x = bottleFarRight - i * bottleSpacing;
			bottle.transform.position = pos;
		}
		//Add tagged water bottles to container
		foreach (GameObject o in GameObject.FindGameObjectsWithTag("WaterBottle")) {
			bottleList.Add(o);	
		}
		//Lightens the spit once the player has gone through more than two doors
		if (Door.progress > 2) {
			massAmt = massAmt / massAdjust;
		}
	}
	
	//Deletes bottle from static container
	public static void DeleteBottle() {
		// Removes the last bottle found; numBottles drops even when the list is empty, which lets
		// it reach -1.
		bottleIndex = bottleList.Count - 1;
		if (bottleIndex >= 0) {
			GameObject bottle = bottleList[bottleIndex];
			bottleList.RemoveAt(bottleIndex);
			Destroy(bottle);
		}
		numBottles--;
	}

	//decrement target counter and if game over spawns ending door
	public void RemoveTarget() {
		numTargets--;
		// Spawns the door once the count reaches zero; a later decrement below zero spawns
		// another.
		if (numTargets < 1) {
			Instantiate (doorPrefab);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
