/*
 * Stand-in for the Unity engine's runtime services (namespace UnityEngine), not the engine itself:
 * Application, Time, Input, Screen, PlayerPrefs (in memory), Resources (from the game's Resources
 * folder beside the program), the assets (Texture, Texture2D, TextAsset, AudioClip), audio, the
 * renderer and Debug. What whoever plays the engine sets (the pointer, keys, touches) is set here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static bool isEditor { get { return false; } }
		/// <summary>The last address OpenURL opened.</summary>
		public static string lastOpenedURL { get; internal set; }
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>The level's name is taken now; the scene is cleared at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Host.levelToLoad = name;
			Debug.Log("LoadLevel " + name);
		}

		/// <summary>Every level is on the device.</summary>
		public static float GetStreamProgressForLevel(string levelName) { return 1; }
		public static void OpenURL(string url) { lastOpenedURL = url; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public enum KeyCode { None }

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled;
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		/// <summary>Axis values by name ("Horizontal"), as whoever plays the engine sets them.</summary>
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>();
		static bool mouse, mouseBefore, mouseThisFrame;

		internal static void Reset()
		{
			mousePosition = Vector3.zero; multiTouchEnabled = false; touches = new Touch[0];
			axes.Clear(); held.Clear(); heldBefore.Clear(); mouse = mouseBefore = mouseThisFrame = false;
		}

		/// <summary>Holds or releases a key ("up", "r", "page up") from the next frame on.</summary>
		public static void SetKey(string key, bool down) { if (down) held.Add(key); else held.Remove(key); }
		/// <summary>Holds or releases mouse button 0 from the next frame on.</summary>
		public static void SetMouseButton(bool down) { mouse = down; }

		internal static void BeginFrame()
		{
			mouseBefore = mouseThisFrame; mouseThisFrame = mouse;
			downKeys = new HashSet<string>(held.Except(heldBefore));
			heldBefore.Clear(); heldBefore.UnionWith(held);
		}
		static HashSet<string> downKeys = new HashSet<string>();

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return downKeys.Contains(name); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseThisFrame; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseThisFrame && !mouseBefore; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !mouseThisFrame && mouseBefore; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static bool fullScreen = true;
		public static Resolution currentResolution = new Resolution { width = 1280, height = 720, refreshRate = 60 };

		public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
		{
			Screen.width = width; Screen.height = height; fullScreen = fullscreen;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public class Texture : Object { }
	public sealed class Texture2D : Texture { }

	public sealed class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>The game's Resources folder, copied beside the program.</summary>
		public static string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		/// <summary>An image as a Texture2D named after its file, a text file as a TextAsset; null when there is none.</summary>
		public static Object Load(string path)
		{
			string file = Directory.Exists(Folder) ? Directory.GetFiles(Folder, path + ".*").FirstOrDefault() : null;
			if (file == null) return null;
			string ext = Path.GetExtension(file).ToLowerInvariant();
			if (ext == ".png" || ext == ".jpg") return new Texture2D { name = path };
			return new TextAsset { name = path, text = File.ReadAllText(file) };
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public sealed class AudioClip : Object
	{
		public bool isReadyToPlay = true;
	}

	public sealed class AudioSource : Behaviour
	{
		/// <summary>Whoever plays the engine says when a clip has finished.</summary>
		public bool isPlaying;
		public AudioClip lastPlayed;
		public void PlayOneShot(AudioClip clip) { lastPlayed = clip; isPlaying = true; }
	}

	public sealed class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { return offsets.TryGetValue(propertyName, out Vector2 v) ? v : Vector2.zero; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };
	}

	public static class Debug
	{
		/// <summary>To the debugger's output, as the player writes its log.</summary>
		public static void Log(object message) { System.Diagnostics.Debug.WriteLine(message); }
		public static void LogWarning(object message) { Log(message); }
	}
}
