/*
 * Moves a target side to side. The first spit hit gives it gravity so it falls, and falling below
 * bottomY loads "_Scene0".
 */
using UnityEngine;
using UnityEngine.UI;

public class StartTarget : MonoBehaviour {
	
	public bool beenHit = false;
	public float edgePosition = 18.5f;
	public float speed = 10f;
	public float bottomY = -35f;
	
	//Use this for initialization
	void Start () {
	}
	
	//Update is called once per frame
	public void Update () {
		Vector2 pos = transform.position;
		pos.x += speed*Time.deltaTime;
		transform.position = pos;
		
		// Setting the sign with Abs, rather than flipping it, keeps the target heading inward for
		// as long as it stays past an edge.
		if(pos.x > edgePosition)
			speed = -Mathf.Abs(speed);
		else if(pos.x < -edgePosition)
			speed = Mathf.Abs(speed);
		
		if(transform.position.y < bottomY){
			Destroy(gameObject);
			Application.LoadLevel("_Scene0");
		}
		
	}
	
	void OnCollisionEnter2D(Collision2D coll){
		GameObject other = coll.gameObject;
		if (other.tag == "Spit") {
			Destroy (other);
			// Later hits only destroy the spit, so only one Rigidbody2D is ever added.
			if(!beenHit){
				beenHit = true;
				gameObject.AddComponent<Rigidbody2D>().gravityScale = 4;
			}
		}
	}
}
