// The host side of the Unity stand-in, not Unity API: what Unity itself does around the scripts.
// Reset the engine, run frames (input, OnEnable/Start, Update, coroutines, triggers, mouse messages, destroys, level loads),
// feed taps and keys, and load levels through the host's level loader.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		// builds the scene of a level, by its name
		public static Action<string> levelLoader;
		public static bool quitAsked { get { return Application.quit; } }

		internal static List<GameObject> objects = new List<GameObject>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static GameObject mouseTarget;
		static bool inFrame, fedDown, fedUp;
		static Vector3 fedPosition;
		static List<KeyCode> fedKeys = new List<KeyCode>();
		static int frame;

		public static void Reset()
		{
			clear();
			PlayerPrefs.ints.Clear();
			PlayerPrefs.floats.Clear();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			fedDown = fedUp = Input.mouseDown = Input.mouseUp = false;
			fedKeys.Clear();
			Input.keysDown.Clear();
			Input.mousePosition = fedPosition = Vector3.zero;
			Physics.gravity = new Vector3(0, -9.81f, 0);
			Application.levels.Clear();
			Application.level = "";
			Application.pending = null;
			Application.quit = false;
			Screen.width = 1280;
			Screen.height = 720;
			levelLoader = null;
		}

		public static void MouseDown(float x, float y) { fedDown = true; fedPosition = new Vector3(x, y, 0); }
		public static void MouseUp(float x, float y) { fedUp = true; fedPosition = new Vector3(x, y, 0); }
		public static void KeyDown(KeyCode key) { fedKeys.Add(key); }

		// destroys the scene and has the level loader build the named level
		public static void Load(string name)
		{
			clear();
			Application.level = name;
			Application.index(name);
			inFrame = false;
			if (levelLoader != null) levelLoader(name);
		}

		public static void Frame(float dt)
		{
			frame++;
			inFrame = true;
			Input.mouseDown = fedDown;
			Input.mouseUp = fedUp;
			Input.mousePosition = fedPosition;
			Input.keysDown = new List<KeyCode>(fedKeys);
			fedDown = fedUp = false;
			fedKeys.Clear();
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;

			// Waking a script here only sets a flag and may call OnEnable; this stub never calls
			// Awake, which Unity would call first.
			foreach (MonoBehaviour m in behaviours())
				if (!m.awake) { m.awake = true; refresh(m); }
			for (bool any = true; any; )
			{
				any = false;
				foreach (MonoBehaviour m in behaviours())
					if (m.live && !m.started) { m.started = any = true; call(m, "Start", null); }
			}
			// Only Update runs each frame after Start; this stub never calls FixedUpdate or
			// LateUpdate, which Unity also calls.
			foreach (MonoBehaviour m in behaviours())
				if (m.live && m.started) call(m, "Update", null);

			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.owner || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
				else if (coroutines.Contains(c) && frame >= c.resumeFrame && Time.time >= c.resumeTime) step(c);
			}
			triggers();
			mouse();
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
				if (Time.time >= d.Value - 0.00001f) { doomed.Remove(d); destroyNow(d.Key); }
			inFrame = false;
			if (Application.pending != null)
			{
				string name = Application.pending;
				Application.pending = null;
				Load(name);
			}
		}

		static void clear()
		{
			foreach (GameObject o in objects.ToArray()) destroyNow(o);
			objects.Clear();
			coroutines.Clear();
			doomed.Clear();
			touching.Clear();
			mouseTarget = null;
		}

		static List<MonoBehaviour> behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components)
					if (c is MonoBehaviour m) all.Add(m);
			return all;
		}

		internal static void added(Component c)
		{
			// A component added outside Frame gets its OnEnable only at the next Frame here, while
			// Unity runs Awake and OnEnable inside AddComponent.
			if (c is MonoBehaviour m && inFrame) { m.awake = true; refresh(m); }
		}

		internal static void refresh(MonoBehaviour m)
		{
			if (!m.awake || m.destroyed) return;
			bool now = m.enabled && m.gameObject.activeInHierarchy;
			if (!m.gameObject.activeInHierarchy) coroutines.RemoveAll(c => c.owner == m);
			// Going off only clears the flag here; Unity would send OnDisable, which this stub
			// never sends.
			if (now && !m.live) { m.live = true; call(m, "OnEnable", null); }
			else if (!now) m.live = false;
		}

		internal static void refreshTree(GameObject o)
		{
			foreach (Component c in o.components.ToArray())
				if (c is MonoBehaviour m) refresh(m);
			foreach (Transform t in o.transform.children.ToArray()) refreshTree(t.gameObject);
		}

		// calls the named method, public or not, on every MonoBehaviour of the object; returns how many had it
		internal static int message(GameObject o, string name, object value)
		{
			int count = 0;
			foreach (Component c in o.components.ToArray())
				if (c is MonoBehaviour m && call(m, name, value)) count++;
			return count;
		}

		static bool call(MonoBehaviour m, string name, object value)
		{
			if (m.destroyed) return false;
			MethodInfo method;
			if (!methods.TryGetValue((m.GetType(), name), out method))
			{
				for (Type t = m.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (mi.Name == name && mi.GetParameters().Length <= 1) { method = mi; break; }
				methods[(m.GetType(), name)] = method;
			}
			if (method == null) return false;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = null;
			if (parameters.Length == 1)
				args = new object[] { value ?? (parameters[0].ParameterType.IsValueType ? Activator.CreateInstance(parameters[0].ParameterType) : null) };
			object result = null;
			try { result = method.Invoke(m, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			if (result is IEnumerator routine) startCoroutine(m, routine);
			return true;
		}

		internal static Coroutine startCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			step(c);
			return c;
		}

		static void step(Coroutine c)
		{
			if (!c.routine.MoveNext()) { coroutines.Remove(c); return; }
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeTime = wait == null ? 0 : Time.time + wait.seconds - 0.00001f;
			c.resumeFrame = frame + 1;
		}

		/// <summary>
		/// Only CharacterController-against-trigger pairs are tested here, once a frame, and
		/// OnTriggerStay is never sent; Unity also reports triggers for Rigidbody colliders and
		/// sends OnTriggerStay while they overlap.
		/// </summary>
		static void triggers()
		{
			List<Collider> controllers = new List<Collider>(), triggerColliders = new List<Collider>();
			foreach (GameObject o in objects)
				foreach (Component c in o.components)
					if (c is Collider col && col.solid)
					{
						if (col is CharacterController) controllers.Add(col);
						else if (col.isTrigger) triggerColliders.Add(col);
					}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider cc in controllers)
				foreach (Collider t in triggerColliders)
					if (t.gameObject != cc.gameObject && Collider.overlap(cc.box(), t.box())) now.Add((cc, t));
			foreach ((Collider cc, Collider t) in now)
				if (!touching.Contains((cc, t))) meet(cc, t, "OnTriggerEnter");
			foreach ((Collider cc, Collider t) in touching)
				if (!now.Contains((cc, t))) meet(cc, t, "OnTriggerExit");
			touching = now;
		}

		static void meet(Collider cc, Collider t, string name)
		{
			if (cc.solid && t.solid) message(t.gameObject, name, cc);
			if (cc.solid && t.solid) message(cc.gameObject, name, t);
		}

		static void mouse()
		{
			RaycastHit hit;
			Camera cam = Camera.main;
			if (Input.mouseDown && cam && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit))
			{
				mouseTarget = hit.collider.gameObject;
				message(mouseTarget, "OnMouseDown", null);
			}
			if (Input.mouseUp && mouseTarget)
			{
				GameObject target = mouseTarget;
				mouseTarget = null;
				if (target.activeInHierarchy) message(target, "OnMouseUp", null);
			}
		}

		/// <summary>
		/// Only non-trigger BoxColliders count as obstacles here; in Unity any non-trigger
		/// collider, a SphereCollider for one, blocks a CharacterController.
		/// </summary>
		internal static IEnumerable<float[]> blockers(CharacterController mover)
		{
			List<float[]> boxes = new List<float[]>();
			foreach (GameObject o in objects)
				if (o != mover.gameObject)
					foreach (Component c in o.components)
						if (c is BoxCollider b && !b.isTrigger && b.solid) boxes.Add(b.box());
			return boxes;
		}

		internal static void destroyLater(Object o, float t) { doomed.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }

		/// <summary>
		/// Destroying sends no OnDisable or OnDestroy here, unlike Unity.
		/// </summary>
		static void destroyNow(Object o)
		{
			if (!o) return;
			if (o is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) destroyNow(child.gameObject);
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				objects.Remove(go);
				if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		// copies an object with its children and components; references inside the copied tree point into the copy
		internal static GameObject clone(GameObject original, Transform parent)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = copyTree(original, parent, map);
			foreach (Object o in map.Values)
				if (o is MonoBehaviour m)
				{
					for (Type t = m.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							object value = f.GetValue(m);
							if (value is Object r && map.ContainsKey(r)) f.SetValue(m, map[r]);
							if (value is Object[] array)
							{
								Array mapped = (Array)array.Clone();
								for (int i = 0; i < array.Length; i++)
									if (array[i] is Object e && map.ContainsKey(e)) mapped.SetValue(map[e], i);
								f.SetValue(m, mapped);
							}
						}
					added(m);
				}
			return copy;
		}

		static GameObject copyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(original.name);
			go.tag = original.tag;
			go.active = original.active;
			map[original] = go;
			for (int i = 0; i < original.components.Count; i++)
			{
				Component c = (Component)original.components[i].copy();
				c.gameObject = go;
				map[original.components[i]] = c;
				if (c is MonoBehaviour m) m.awake = m.live = m.started = false;
				if (i == 0) go.components[0] = c;
				else go.components.Add(c);
			}
			go.transform.parentTransform = parent;
			go.transform.children = new List<Transform>();
			if (parent != null) parent.children.Add(go.transform);
			foreach (Transform child in original.transform.children) copyTree(child.gameObject, go.transform, map);
			return go;
		}
	}
}
