// Engine stand-in: a plain replacement for the Unity engine's value types and holders that the game's
// scripts use. Nothing is drawn or played; renderers, texts, colliders and sounds only keep the
// values the scripts set and read.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public void Normalize() {
			float m = (float)Math.Sqrt(x * x + y * y);
			if (m > 1e-5f) { x /= m; y /= m; } else { x = 0; y = 0; }
		}
	}

	public struct Quaternion {
		public static Quaternion identity => new Quaternion();
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color clear => new Color(0, 0, 0, 0);
		public static Color black => new Color(0, 0, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
		public static Color blue => new Color(0, 0, 1, 1);
		public static Color Lerp(Color a, Color b, float t) {
			t = Mathf.Clamp01(t);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf {
		public static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static void InitState(int seed) { random = new System.Random(seed); }
		/// <summary>The maximum is exclusive; an empty range gives min.</summary>
		public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;
		/// <summary>Both ends are inclusive.</summary>
		public static float Range(float min, float max) => min + (max - min) * random.Next(0, int.MaxValue) / (int.MaxValue - 1f);
	}

	public static class Time {
		internal static double now;
		/// <summary>
		/// deltaTime is always 1/60 in this stub, unlike Unity, where it is the time the last frame
		/// took.
		/// </summary>
		public static float deltaTime => 1f / 60f;
	}

	public static class Screen {
		/// <summary>
		/// The screen is always 1080 by 1920 here, unlike Unity, where it is the current window or
		/// display size.
		/// </summary>
		public static int width => 1080;
		public static int height => 1920;
	}

	public class HideInInspector : Attribute { }

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class TextAsset : Object { public string text; }
	public class Sprite : Object { }
	public class Texture2D : Object { }
	public class AudioClip : Object { }
	public class Material { public Color color = Color.white; }

	public class Renderer : Component {
		Material own;
		public Material material => own ??= new Material();
	}

	public class SpriteRenderer : Renderer {
		public Color color = Color.white;
		public int sortingOrder;
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color = Color.white;
		public float characterSize = 1;
	}

	public class BoxCollider : Component {
		public bool enabled = true;
		public Vector3 size = new Vector3(1, 1, 1);
		public Vector3 center;
	}

	public class AudioSource : Component {
		public void Stop() { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public static class GUI {
		public static Color color = Color.white;
		public static int depth;
		public static void DrawTexture(Rect position, Texture2D image) { }
	}
}
