// Stand-in for the rest of the Unity engine's surface that this project's scripts call: values, sound,
// screen and GUI, rendering, physics, the UI Text and the script attributes. What a device would show
// or play is kept here for the host to read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 back { get { return new Vector3(0, 0, -1); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static float Distance(Vector3 a, Vector3 b) { var d = a - b; return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
		public override string ToString() { return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	// Kept as Euler angles.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = PI / 180f;
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Max(0, Math.Min(1, t)); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static int Min(int a, int b) { return Math.Min(a, b); }
		public static float Round(float f) { return (float)Math.Round(f); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		public static void InitState(int seed) { generator = new System.Random(seed); }
		/// <summary>
		/// Draws from [0, 1), unlike Unity's Random.value, which can also return 1.
		/// </summary>
		public static float value { get { return (float)generator.NextDouble(); } }
		// The int overload leaves out its maximum.
		public static int Range(int min, int max) { return max > min ? generator.Next(min, max) : min; }
		public static float Range(float min, float max) { return min + (max - min) * value; }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1920 by 1080 here, unlike Unity, where it follows the real screen
		/// or window.
		/// </summary>
		public static int width = 1920, height = 1080;
	}

	public enum TextAnchor { UpperLeft }

	public class GUIStyleState { public Color textColor; }

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		// The labels drawn in this frame's OnGUI.
		public static List<string> labels = new List<string>();
		/// <summary>
		/// Only records the text and draws nothing, unlike Unity.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
	}

	public class AudioClip : Object {}

	public class AudioSource : Component
	{
		public AudioClip clip;
		// Every clip this source has played, in order.
		public List<AudioClip> played = new List<AudioClip>();
		/// <summary>
		/// Only records the clip, and no sound plays, unlike Unity.
		/// </summary>
		public void Play() { played.Add(clip); }
		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Shader : Object {}
	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class RenderTexture : Texture {}
	public class Sprite : Object {}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Dictionary<string, object> properties = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public void SetFloat(string name, float value) { properties[name] = value; }
		public void SetVector(string name, Vector4 value) { properties[name] = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material(null);
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color = Color.white;
	}

	public class GUITexture : Component
	{
		public Color color = Color.white;
		public Rect pixelInset;
	}

	public static class Graphics
	{
		// What this frame's image effects drew, and through which material.
		public static List<(Texture source, Texture destination, Material material)> blits = new List<(Texture, Texture, Material)>();
		/// <summary>
		/// Records the call and copies nothing, unlike Unity, which renders source into dest
		/// through the material.
		/// </summary>
		public static void Blit(Texture source, RenderTexture dest, Material mat) { blits.Add((source, dest, mat)); }
	}

	// An orthographic camera looking along +z; the first active one tagged MainCamera is Camera.main.
	public class Camera : Component
	{
		public Color backgroundColor;
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return GameObject.all.Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		/// <summary>
		/// The ray is always orthographic, running along +z from the camera's position and ignoring
		/// its rotation, unlike Unity, which uses the camera's projection and orientation.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			return new Ray(transform.position + new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0), Vector3.forward);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	// An axis-aligned box around the object's position; rotation and scale are not applied.
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal Vector3 min { get { return transform.position + center - size * 0.5f; } }
		internal Vector3 max { get { return transform.position + center + size * 0.5f; } }

		internal bool Overlaps(BoxCollider other)
		{
			for (int axis = 0; axis < 3; axis++)
				if (min[axis] >= other.max[axis] || other.min[axis] >= max[axis]) return false;
			return true;
		}

		// The distance along the ray to the box, or -1 where the ray misses it.
		internal float Hit(Ray ray)
		{
			float near = 0, far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++)
			{
				if (ray.direction[axis] == 0)
				{
					if (ray.origin[axis] < min[axis] || ray.origin[axis] > max[axis]) return -1;
					continue;
				}
				float a = (min[axis] - ray.origin[axis]) / ray.direction[axis], b = (max[axis] - ray.origin[axis]) / ray.direction[axis];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			// A ray that starts inside the box hits it at distance 0, unlike Unity's Raycast,
			// which does not detect a collider that contains the ray's origin.
			return near <= far ? near : -1;
		}
	}

	public static class Physics
	{
		// The nearest active box that the ray meets within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (var box in GameObject.Components<BoxCollider>(true))
			{
				float distance = box.Hit(ray);
				if (distance >= 0 && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
					hitInfo = new RaycastHit { collider = box, distance = distance };
			}
			return hitInfo.collider != null;
		}
	}

	public class SerializeField : Attribute {}
	public class ExecuteInEditMode : Attribute {}
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) {} }
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
