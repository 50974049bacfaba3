// Stand-in for the Unity engine: colours, vectors, rects, rotations and the math helpers.
using System;

namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color(float r, float g, float b) : this(r, g, b, 1f)
		{
		}

		public static Color black
		{
			get { return new Color(0f, 0f, 0f, 1f); }
		}

		public static Color white
		{
			get { return new Color(1f, 1f, 1f, 1f); }
		}

		public static Color clear
		{
			get { return new Color(0f, 0f, 0f, 0f); }
		}

		// Channel by channel.
		public static Color operator *(Color a, Color b)
		{
			return new Color(a.r * b.r, a.g * b.g, a.b * b.b, a.a * b.a);
		}

		// t is clamped to 0..1.
		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public override string ToString()
		{
			return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero
		{
			get { return new Vector2(0f, 0f); }
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 one
		{
			get { return new Vector3(1f, 1f, 1f); }
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}
	}

	public struct Rect
	{
		float xPos, yPos, w, h;

		public Rect(float x, float y, float width, float height)
		{
			xPos = x;
			yPos = y;
			w = width;
			h = height;
		}

		public Rect(Rect source) : this(source.xPos, source.yPos, source.w, source.h)
		{
		}

		public float x
		{
			get { return xPos; }
			set { xPos = value; }
		}

		public float y
		{
			get { return yPos; }
			set { yPos = value; }
		}

		public float width
		{
			get { return w; }
			set { w = value; }
		}

		public float height
		{
			get { return h; }
			set { h = value; }
		}
	}

	// Keeps the rotation as Euler angles (degrees), the only form the game reads or writes.
	public struct Quaternion
	{
		/// <summary>
		/// Unity stores a unit quaternion, and its eulerAngles can give a different but equivalent
		/// set of angles; here they come back exactly as given to Euler, each wrapped into 0 to
		/// 360.
		/// </summary>
		Vector3 euler;

		public static Quaternion Euler(float x, float y, float z)
		{
			Quaternion q = new Quaternion();
			q.euler = new Vector3(Wrap(x), Wrap(y), Wrap(z));
			return q;
		}

		public static Quaternion identity
		{
			get { return Euler(0f, 0f, 0f); }
		}

		public Vector3 eulerAngles
		{
			get { return euler; }
		}

		static float Wrap(float angle)
		{
			angle %= 360f;
			return angle < 0f ? angle + 360f : angle;
		}
	}

	// Translation, rotation and scale, as Matrix4x4.TRS builds it.
	public struct Matrix4x4
	{
		/// <summary>
		/// Only these three parts are kept, unlike Unity's sixteen elements, so a matrix here can
		/// be built and stored but not multiplied or read element by element.
		/// </summary>
		Vector3 translation;
		Quaternion rotation;
		Vector3 scale;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Matrix4x4 m = new Matrix4x4();
			m.translation = pos;
			m.rotation = q;
			m.scale = s;
			return m;
		}

		public static Matrix4x4 identity
		{
			get { return TRS(Vector3.zero, Quaternion.identity, Vector3.one); }
		}
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Abs(float f) { return Math.Abs(f); }
		public static int Abs(int value) { return Math.Abs(value); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Exp(float power) { return (float)Math.Exp(power); }
		public static float Log(float f) { return (float)Math.Log(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static float Clamp01(float value) { return value < 0f ? 0f : (value > 1f ? 1f : value); }
		// Halves round to the even neighbour, as in Unity.
		public static float Round(float f) { return (float)Math.Round(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		// min inclusive, max exclusive; min when they are equal.
		public static int Range(int min, int max)
		{
			if (max > min)
				return generator.Next(min, max);
			if (max < min)
				return generator.Next(max + 1, min + 1);
			return min;
		}

		// Both ends inclusive.
		public static float Range(float min, float max)
		{
			float t = generator.Next(0, 0x1000001) / (float)0x1000000;
			return min + (max - min) * t;
		}

		[Obsolete("Use Random.Range instead")]
		public static int RandomRange(int min, int max)
		{
			return Range(min, max);
		}
	}
}
