/*
 * Static numeric helpers for random integers, angles between points, wrapping, clamping, angle
 * unit conversion, reading rotation and scale from a Matrix's a, b, c and d fields, and powers. No
 * method keeps state, so they can be called in any order; the two scale helpers first get the
 * rotation from getRotationFromTransform.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Slingshot.Core
{
	public class MathUtils
	{
		public const float EPSILON = 0.0001f;
		private const float RADIAN_TO_DEGREE = 57.295776f;
		private const float DEGREE_TO_RADIAN = 0.017453292f;
		
		public MathUtils() {}
		
		/// <summary>
		/// Returns an integer from num1 up to but not including num2: rnd(2, 5) with a draw of 0.7
		/// gives floor(0.7 * 3) + 2 = 4.
		/// </summary>
		public static int rnd (int num1, int num2)
		{
			var random = new System.Random();
			float result = (float) random.NextDouble();
			return (int) (Mathf.Floor(result * (num2 - num1)) + num1);
		}
		
		/// <summary>
		/// Gives the angle in radians from the first point to the second, with dy taken as y1 - y2
		/// so a smaller y counts as up; when dx &lt; 0, PI is added to move Atan's result into the
		/// left half.
		/// </summary>
		public static float getAngle (float x1, float y1, float x2, float y2)
		{
			float dx = x2 - x1;
			float dy = y1 - y2;
			if ( dx < 0.0F)
				return Mathf.Atan(dy / dx) + (float)Math.PI;
			else if ( dx > 0.0F)
				return Mathf.Atan(dy / dx);
			else if ( dy > 0.0F)
				return (float)Math.PI / 2;
			else if ( dy < 0.0F)
				return 4.712389f;
			else
				return 0.0F;
		}
		
		/// <summary>
		/// Adds the span until value reaches min, then takes the remainder on int casts, so
		/// fractions are dropped: (370.5, 0, 360) gives 10.
		/// </summary>
		public static float getValueBetween (float value, float min, float max)
		{
			while(value < min)
			{
				value += max - min;
			}
			
			return min + (int) (value - min) % (int) (max - min);
		}
		
		public static float radiansToDegrees (float radians)
		{
			return radians * RADIAN_TO_DEGREE;
		}
		
		public static float degreesToRadians (float degrees)
		{
			return degrees * DEGREE_TO_RADIAN;
		}
		
		public static int sign (float a)
		{
			return a > 0 ? 1 : a == 0 ? 0 : -1;
		}
		
		public static float clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
				
		public static long clamp (long value, long min, long max)
		{
			return value < min ? min : value > max ? max : value;
		}
		
		public static float dotProduct (Vector2 vectorA, Vector2 vectorB)
		{
			return Vector2.Dot(vectorA, vectorB);
		}
		
		/// <summary>
		/// Atan of b / a lies strictly between -PI/2 and PI/2, or is ±PI/2 when a is 0.
		/// </summary>
		public static float getRotationFromTransform (Matrix transform)
		{
			float rotation = Mathf.Atan(transform.b / transform.a);
			return rotation;
		}
		
		/// <summary>
		/// With b == 0 the result is a, and with a == 0 it is |b|, because Atan(b / 0) is ±PI/2.
		/// Otherwise it is a / cos(rotation), so a = b = 1 gives 1 / 0.7071 ≈ 1.414.
		/// </summary>
		public static float getScaleXFromTransform (Matrix transform)
		{
			float rotation = getRotationFromTransform(transform);
			if (transform.b == 0)
			{
				return (Mathf.Abs(rotation - (float) Math.PI) < EPSILON ? -1 : 1) * transform.a;
			}
			else if (transform.a == 0)
			{
				return (Mathf.Abs(rotation - (-(float) Math.PI / 2)) < EPSILON ? -1 : 1) * transform.b;
			}
			else
			{
				float rCos = (float) Mathf.Cos(rotation);
				return rCos == 0 ? transform.b : transform.a / rCos;
			}
		}

		/// <summary>
		/// For a = 0, b = 1, c = -1, d = 0, the rotation is PI/2, so the d == 0 branch returns -1 *
		/// c = 1.
		/// </summary>
		public static float getScaleYFromTransform (Matrix transform)
		{
			float rotation = getRotationFromTransform(transform);
			if (transform.c == 0)
			{
				return (Mathf.Abs(rotation - (float) Math.PI) < EPSILON ? -1 : 1) * transform.d;
			}
			else if (transform.d == 0)
			{
				return (Mathf.Abs(rotation - (-(float) Math.PI / 2)) < EPSILON ? 1 : -1) * transform.c;
			}
			else
			{
				float rCos = (float) Mathf.Cos(rotation);
				return rCos == 0 ? -1 * transform.c : transform.d / rCos;
			}
		}
		
		public static float abs (float value)
		{
			return value < 0 ? -value : value;
		}
		
		public static float max (float a, float b)
		{
			return a > b ? a : b;
		}
		
		public static float min (float a, float b)
		{
			return a < b ? a : b;
		}

		/// <summary>
		/// Returns the smallest power of baseVal strictly above number: (5, 2) gives 8, and (8, 2)
		/// gives 16.
		/// </summary>
		public static int nextHigherPower (int number, int baseVal)
		{
			// Floating-point log can land just below an exact power, so the floored exponent
			// is checked against Pow.
			double currentPower = Math.Floor(Math.Log(number, baseVal));
			if (Math.Pow(baseVal, currentPower + 1) <= number) currentPower++;
			return (int) Math.Pow(baseVal, currentPower + 1);
		}
	}
}
