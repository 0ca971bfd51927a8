// Stands in for the Unity engine: the vectors, maths, random numbers and colours the scripts use.
namespace UnityEngine;

public struct Vector2 {
	public float x, y;

	public Vector2(float x, float y) {
		this.x = x;
		this.y = y;
	}

	public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
}

public static class Mathf {
	public const float PI = (float)System.Math.PI;

	public static float Abs(float f) {
		return System.Math.Abs(f);
	}

	public static float Cos(float f) {
		return (float)System.Math.Cos(f);
	}
}

//Seeded, so the same keys replay the same game
public static class Random {
	static System.Random rng = new System.Random(0);

	public static float value => (float)rng.NextDouble();
}

public record struct Color(float r, float g, float b) {
	public static Color red => new Color(1, 0, 0);
	public static Color white => new Color(1, 1, 1);
}
