// Stand-in for the Unity engine (UnityEngine.dll): only the types and members that the
// calibrator's scripts and the haptic plug-in's stand-in call. The player is in Player.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.scene.Add(this);
		}

		/// <summary>
		/// Unity runs a new behaviour's Awake as soon as it is added; this stub does not, so Awake
		/// waits for the player's pass once the whole level is built.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Player.scene.Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {}

	public class MonoBehaviour : Component {}

	public class Texture {}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color white { get { return new Color(1f, 1f, 1f); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	// Unity's values: the horizontal part is value % 3, the vertical value / 3.
	public enum TextAnchor { UpperLeft = 0, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5 }

	// Unity's values: the lower-case letter's character code.
	public enum KeyCode { A = 'a', D = 'd', E = 'e', Q = 'q', R = 'r', S = 's', W = 'w' }

	public static class Screen
	{
		public const int width = 1024, height = 768;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly bool[] mouseButtons = new bool[3];

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }

		public static bool GetMouseButton(int button) { return mouseButtons[button]; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index) { Player.nextLevel = index; }

		public static void Quit() { Player.Quit(); }
	}
}
