/*
 * Stand-in for the Unity engine's player, not the engine itself: the scene's objects and the
 * player loop that Unity runs over them (Awake, Start, FixedUpdate at each fixed step, the mouse
 * messages, Update, Invoke and coroutines, LateUpdate, OnGUI, then a pending LoadLevel). Whoever
 * plays the engine's part (the example, a test) builds a scene's objects, sets the pointer, keys
 * and touches, sends triggers and collisions, and steps frames through this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly HashSet<Component> awoken = new HashSet<Component>(), started = new HashSet<Component>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static GameObject mouseTarget;
		static float physicsTime;
		internal static string levelToLoad;

		/// <summary>Called with the level's name after LoadLevel has cleared the scene: build the new scene here.</summary>
		public static Action<string> LevelLoaded;

		internal sealed class Pending
		{
			public readonly MonoBehaviour target; public readonly string method; public readonly float at;
			public Pending(MonoBehaviour target, string method, float at) { this.target = target; this.method = method; this.at = at; }
		}

		/// <summary>Empties the scene and sets the engine back to a fresh start: time, input, screen, prefs.</summary>
		public static void Reset(int screenWidth = 1280, int screenHeight = 720)
		{
			foreach (GameObject g in scene.ToList()) Object.Destroy(g);
			invokes.Clear(); coroutines.Clear(); awoken.Clear(); started.Clear();
			mouseTarget = null; levelToLoad = null; LevelLoaded = null; physicsTime = 0;
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1; Time.fixedDeltaTime = 0.02f;
			Input.Reset();
			Screen.width = screenWidth; Screen.height = screenHeight; Screen.fullScreen = true;
			Screen.currentResolution = new Resolution { width = screenWidth, height = screenHeight, refreshRate = 60 };
			PlayerPrefs.DeleteAll();
			AudioListener.volume = 1;
			Application.loadedLevelName = "";
			Application.lastOpenedURL = null;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			GUI.BeginFrame();
		}

		/// <summary>Names the scene that is loaded, as Unity does for the first scene it opens.</summary>
		public static void OpenScene(string name) { Application.loadedLevelName = name; }

		/// <summary>Runs frames of dt seconds each.</summary>
		public static void Step(int frames = 1, float dt = 0.02f)
		{
			for (int i = 0; i < frames; i++) Frame(dt);
		}

		/// <summary>Runs frames until the given seconds of scaled game time have passed.</summary>
		public static void Run(float seconds, float dt = 0.02f)
		{
			float end = Time.time + seconds;
			while (Time.time < end - 1e-4f) Frame(dt);
		}

		/// <summary>Puts the pointer at (x, y) in screen pixels from the bottom left and presses it for one frame of dt seconds.</summary>
		public static void Click(float x, float y, float dt = 0.02f)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.SetMouseButton(true);
			Frame(dt);
			Input.SetMouseButton(false);
			Frame(dt);
		}

		/// <summary>Clicks the middle of a GUITexture's screen rect.</summary>
		public static void Click(GUITexture t, float dt = 0.02f) { Rect r = t.GetScreenRect(); Click(r.center.x, r.center.y, dt); }

		/// <summary>Clicks where the camera's ray meets the object (one screen pixel to a world unit).</summary>
		public static void Click(GameObject o)
		{
			Vector3 s = Camera.main.WorldToScreenPoint(o.transform.position);
			Click(s.x, s.y);
		}

		/// <summary>Delivers OnTriggerEnter to the object, for the other collider entering it.</summary>
		public static void Trigger(GameObject obj, Collider other) { Send(obj, "OnTriggerEnter", other); }

		/// <summary>Delivers OnCollisionEnter to the object.</summary>
		public static void Collide(GameObject obj, Collision collision) { Send(obj, "OnCollisionEnter", collision); }

		/// <summary>Delivers OnApplicationPause to every object, as when the device pauses or resumes the game.</summary>
		public static void Pause(bool paused) { foreach (GameObject g in scene.ToList()) Send(g, "OnApplicationPause", paused); }

		static void Send(GameObject obj, string message, object arg)
		{
			foreach (Component c in obj.components.ToList()) if (c is MonoBehaviour m && !c.destroyed) Call(m, message, arg);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return scene.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToList()).OfType<MonoBehaviour>().Where(m => !m.destroyed && m.gameObject.activeInHierarchy);
		}

		/// <summary>Runs Awake on the active object's scripts that have not woken yet.</summary>
		internal static void Wake(GameObject g)
		{
			foreach (Component c in g.components.ToList()) if (c is MonoBehaviour m && !m.destroyed && g.activeInHierarchy && awoken.Add(m)) Call(m, "Awake", null);
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour m in Live()) if (m.enabled && started.Contains(m)) Call(m, message, null);
		}

		static void Frame(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.BeginFrame();
			foreach (GameObject g in scene.ToList()) Wake(g);
			foreach (MonoBehaviour m in Live()) if (m.enabled && started.Add(m)) Call(m, "Start", null);
			// Physics steps come every fixedDeltaTime of scaled time, as in Unity: none on some frames, several on others.
			float frameDelta = Time.deltaTime;
			for (physicsTime += frameDelta; physicsTime >= Time.fixedDeltaTime; physicsTime -= Time.fixedDeltaTime) {
				Time.deltaTime = Time.fixedDeltaTime;
				Each("FixedUpdate");
			}
			Time.deltaTime = frameDelta;
			MouseMessages();
			Each("Update");
			foreach (Pending p in invokes.Where(p => p.at <= Time.time).ToList()) {
				invokes.Remove(p);
				if (!p.target.destroyed) Call(p.target, p.method, null);
			}
			foreach (Coroutine co in coroutines.ToList()) {
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) co.done = true; else co.Advance();
				if (co.done) coroutines.Remove(co);
			}
			Each("LateUpdate");
			GUI.BeginFrame();
			Each("OnGUI");
			if (levelToLoad != null) {
				string level = levelToLoad;
				levelToLoad = null;
				foreach (GameObject g in scene.Where(g => !g.keptOnLoad).ToList()) Object.Destroy(g);
				LevelLoaded?.Invoke(level);
			}
		}

		static void MouseMessages()
		{
			if (Input.GetMouseButtonDown(0)) {
				mouseTarget = ObjectUnderPointer();
				if (mouseTarget != null) Send(mouseTarget, "OnMouseDown", null);
			} else if (Input.GetMouseButton(0) && mouseTarget != null) Send(mouseTarget, "OnMouseDrag", null);
			if (Input.GetMouseButtonUp(0) && mouseTarget != null) {
				Send(mouseTarget, "OnMouseUp", null);
				mouseTarget = null;
			}
		}

		static GameObject ObjectUnderPointer()
		{
			GUITexture gui = scene.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<GUITexture>())
				.LastOrDefault(t => t != null && t.enabled && t.GetScreenRect().Contains(Input.mousePosition));
			if (gui != null) return gui.gameObject;
			RaycastHit hit;
			return Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) ? hit.transform.gameObject : null;
		}

		internal static void Forget(Component c)
		{
			invokes.RemoveAll(p => p.target == (object)c);
			coroutines.RemoveAll(co => co.owner == (object)c);
		}

		/// <summary>Calls a method by name as Unity sends a message: private ones too, with or without its argument.</summary>
		internal static void Call(MonoBehaviour target, string name, object arg)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method)) {
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(mi => mi.Name == name);
				methods[(type, name)] = method;
			}
			if (method == null) return;
			object[] args = method.GetParameters().Length == 0 ? null : new[] { arg };
			try {
				object result = method.Invoke(target, args);
				if (result is System.Collections.IEnumerator routine) target.StartCoroutine(routine);
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
