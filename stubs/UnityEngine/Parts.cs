// Stand-in for Unity's components and services (Animator, AudioSource, renderers, Sprite, Input, Application, PlayerPrefs, Debug, Screen, Time)
// and UnityEngine.UI (Text, Image): only what the scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		// the current state, read by the host and tests
		public string state;
		public void Play(string stateName) { state = stateName; }
		/// <summary>
		/// The state switches at once here; Unity blends over transitionDuration.
		/// </summary>
		public void CrossFade(string stateName, float transitionDuration) { state = stateName; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true until Stop here; in Unity it turns false when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class MeshRenderer : Renderer { }

	// a blank placeholder for the art
	public class Sprite : Object { }

	public enum KeyCode { Space = 32, Escape = 27 }

	public static class Input
	{
		internal static bool mouseDown, mouseUp;
		internal static List<KeyCode> keysDown = new List<KeyCode>();
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		internal static List<string> levels = new List<string>();
		internal static string level = "", pending;
		internal static bool quit;

		public static int loadedLevel { get { return index(level); } }
		public static string loadedLevelName { get { return level; } }
		public static void LoadLevel(string name) { pending = name; }
		public static void LoadLevel(int index) { pending = levels[index]; }
		public static void Quit() { quit = true; }
		internal static int index(string name)
		{
			if (!levels.Contains(name)) levels.Add(name);
			return levels.IndexOf(name);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and Host.Reset clears them; Unity keeps PlayerPrefs between
		/// runs.
		/// </summary>
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		internal static Dictionary<string, float> floats = new Dictionary<string, float>();
		public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static float GetFloat(string key) { float v; return floats.TryGetValue(key, out v) ? v : 0; }
		public static void SetFloat(string key, float value) { floats[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}
}

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public class Text : Behaviour
	{
		public string text = "";
	}

	[RequireComponent(typeof(RectTransform))]
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
}
