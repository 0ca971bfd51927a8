using UnityEngine;

/// <summary>
/// Bottles are found by tag in Arena, not through this component.
/// </summary>
public class WaterBottle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
