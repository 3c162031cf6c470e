// Stand-in for the Unity engine (not Unity itself): the engine's own part, not Unity API.
// Scenes are built by methods registered under their names; each frame runs Start, Update,
// FixedUpdate and one physics step of fixed length, then the Destroy calls that are due, a
// scene load asked for during the frame and the actions handed to EndOfFrame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<(Object obj, float time)> doomed = new List<(Object, float)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly List<Action> endOfFrame = new List<Action>();
		static string pending;
		static bool building;

		public static string SceneName { get; private set; }

		public static void Register(string name, Action build) => scenes[name] = build;

		/// <summary>Ends the current scene's objects and builds the named one; Awake runs once it is built.</summary>
		public static void Load(string name)
		{
			roots.Clear();
			doomed.Clear();
			touching.Clear();
			SceneName = name;
			building = true;
			try { scenes[name](); }
			finally { building = false; }
			foreach (GameObject g in roots.ToList()) Wake(g);
		}

		/// <summary>Sets the clock back to 0, as at the program's start (for tests).</summary>
		public static void ResetTime() => Time.time = 0f;

		internal static void RequestLoad(string name) => pending = name;

		/// <summary>Runs the action at the end of the current frame.</summary>
		internal static void EndOfFrame(Action action) => endOfFrame.Add(action);

		/// <summary>Every object of the loaded scene, active or not, parents first.</summary>
		public static IEnumerable<GameObject> All() => roots.ToList().SelectMany(r => r.Tree());

		/// <summary>The objects of the loaded scene that are active in the hierarchy.</summary>
		public static IEnumerable<GameObject> Active() => All().Where(g => g.activeInHierarchy);

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Step); i > 0; i--) Frame();
		}

		public static void Frame()
		{
			Time.deltaTime = Step;
			Time.time += Step;
			foreach (MonoBehaviour b in Live())
			{
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start", null, false);
				}
			}
			foreach (MonoBehaviour b in Live()) Call(b, "Update", null, false);
			foreach (MonoBehaviour b in Live()) Call(b, "FixedUpdate", null, false);
			Physics();
			foreach (var d in doomed.Where(d => d.time <= Time.time).ToList())
			{
				doomed.Remove(d);
				if (d.obj is GameObject g)
				{
					if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
					roots.Remove(g);
				}
				else if (d.obj is Component c) c.gameObject.components.Remove(c);
			}
			if (pending != null)
			{
				string name = pending;
				pending = null;
				Load(name);
			}
			List<Action> due = endOfFrame.ToList();
			endOfFrame.Clear();
			due.ForEach(a => a());
		}

		/// <summary>Enabled behaviours of active objects.</summary>
		static List<MonoBehaviour> Live() => Active()
			.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		/// <summary>Awake for the behaviours below an object that has become active.</summary>
		internal static void Wake(GameObject obj)
		{
			if (building || !obj.activeInHierarchy) return;
			foreach (GameObject g in obj.Tree().Where(g => g.activeInHierarchy).ToList())
			{
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
				{
					b.awoken = true;
					Call(b, "Awake", null, false);
				}
			}
		}

		/// <summary>Calls a method by name; a method with one parameter gets the value.</summary>
		internal static void Call(object target, string name, object value, bool hasValue)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[(type, name)] = m;
			}
			if (m == null) return;
			ParameterInfo[] p = m.GetParameters();
			object[] args = p.Length == 0 ? null : new[] { hasValue ? value : (p[0].ParameterType.IsValueType ? Activator.CreateInstance(p[0].ParameterType) : null) };
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		internal static void Destroy(Object obj, float delay) => doomed.Add((obj, Time.time + delay));

		/// <summary>
		/// Copies an object with its children and components; references inside the copy to parts of
		/// the original point at the copy's own parts.
		/// </summary>
		internal static T Clone<T>(T original, Vector3? position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, null, map);
			foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform)))
			{
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c);
						if (v is Object o && map.TryGetValue(o, out Object mine)) f.SetValue(c, mine);
						else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
						{
							Array b = (Array)a.Clone();
							for (int i = 0; i < b.Length; i++)
								if (b.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) b.SetValue(m, i);
							f.SetValue(c, b);
						}
					}
				}
			}
			if (position.HasValue)
			{
				copy.transform.localPosition = position.Value;
				copy.transform.localRotation = rotation;
			}
			roots.Add(copy);
			Wake(copy);
			return (T)map[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(source.name, false) { tag = source.tag };
			if (!source.activeSelf) g.SetActive(false);
			Transform from = source.transform, to = g.transform;
			to.localPosition = from.localPosition;
			to.localRotation = from.localRotation;
			to.localScale = from.localScale;
			if (parent != null) to.Link(parent);
			map[source] = g;
			map[from] = to;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				Component mine = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
				mine.gameObject = g;
				if (mine is MonoBehaviour b) b.awoken = b.started = false;
				g.components.Add(mine);
				map[c] = mine;
			}
			foreach (Transform child in from.children) Copy(child.gameObject, to, map);
			return g;
		}

		/// <summary>
		/// Moves each Rigidbody by its velocity, then sends OnTriggerEnter, OnTriggerStay and
		/// OnTriggerExit for the pairs of boxes, at least one a trigger, that start, go on or stop
		/// overlapping.
		/// </summary>
		static void Physics()
		{
			List<GameObject> active = Active().ToList();
			foreach (Rigidbody r in active.SelectMany(g => g.components.OfType<Rigidbody>()))
				r.transform.position += r.velocity * Step;
			List<Collider> cols = active.SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
					if ((cols[i].isTrigger || cols[j].isTrigger) && cols[i].Overlaps(cols[j]))
						now.Add(cols[i].id < cols[j].id ? (cols[i], cols[j]) : (cols[j], cols[i]));
			foreach (var p in now.ToList()) Tell(p, touching.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (var p in touching.Where(p => !now.Contains(p)).ToList()) Tell(p, "OnTriggerExit");
			touching = now;
		}

		static void Tell((Collider a, Collider b) p, string message)
		{
			p.a.gameObject.SendMessage(message, p.b, SendMessageOptions.DontRequireReceiver);
			p.b.gameObject.SendMessage(message, p.a, SendMessageOptions.DontRequireReceiver);
		}
	}
}
