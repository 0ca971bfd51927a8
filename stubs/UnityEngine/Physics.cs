// Stands in for the Unity engine's 2D physics: gravity and impulses move bodies, and boxes that
// start to overlap are told so as a collision. There is no other collider and no bounce.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public enum ForceMode2D { Impulse }

public class Rigidbody2D : Component {
	public float mass = 1f;
	public float gravityScale = 1f;
	internal Vector2 velocity;

	//An impulse changes the velocity at once, less for a heavier body
	public void AddForce(Vector2 force, ForceMode2D mode) {
		velocity.x += force.x / mass;
		velocity.y += force.y / mass;
	}
}

public class BoxCollider2D : Component {
	public Vector2 size = new Vector2(1, 1); //around the transform's position

	internal bool Overlaps(BoxCollider2D other) {
		Vector3 a = transform.position, b = other.transform.position;
		return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
	}
}

public class Collision2D {
	public GameObject gameObject; //the other object
}

static class Physics {
	static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new();

	internal static void Step() {
		List<Component> all = Engine.Components();
		foreach (Rigidbody2D body in all.OfType<Rigidbody2D>()) {
			body.velocity.y -= 9.81f * body.gravityScale * Time.deltaTime;
			body.transform.position.x += body.velocity.x * Time.deltaTime;
			body.transform.position.y += body.velocity.y * Time.deltaTime;
		}
		List<BoxCollider2D> boxes = all.OfType<BoxCollider2D>().ToList();
		HashSet<(BoxCollider2D, BoxCollider2D)> now = new();
		for (int i = 0; i < boxes.Count; ++i) {
			for (int j = i + 1; j < boxes.Count; ++j) {
				if (boxes[i].Overlaps(boxes[j])) {
					now.Add((boxes[i], boxes[j]));
				}
			}
		}
		foreach ((BoxCollider2D a, BoxCollider2D b) in now.Except(touching).ToList()) {
			a.gameObject.Send("OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
			b.gameObject.Send("OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
		}
		touching = now;
	}
}
