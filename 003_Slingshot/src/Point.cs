/*
 * Mutable 2D float coordinate with static helpers that copy it into Unity vectors; toVector3
 * leaves z at zero.
 */
using UnityEngine;

public class Point {
	private float _x;
	private float _y;

	/// Constructor
	public Point() {
		_x = 0;
		_y = 0;
	}
	
	public Point( float x, float y ) {
		_x = x;
		_y = y;
	}
	
	public float x { get { return _x; } set { _x = value; } }
	public float y { get { return _y; } set { _y = value; } }

	public static Vector2 toVector2( Point p ) {
		return new Vector2(p.x, p.y);
	}

	public static Vector3 toVector3( Point p ) {
		return new Vector3(p.x, p.y);
	}
}
