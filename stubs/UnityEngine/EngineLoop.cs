// Stand-in for the engine's own player loop, which the scripts never call: the host (the example
// or a test) uses it to step frames, load levels, send the application messages and clear the
// scene. Messages reach scripts by name through reflection, public or private, as in the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class EngineLoop
	{
		class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator>();
		}

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
		}

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Object> pendingDestroy = new List<Object>();
		static List<Routine> nextFrame = new List<Routine>();
		static List<Routine> endOfFrame = new List<Routine>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

		public static int loadedLevel { get; private set; }

		internal static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		// Steps one frame: Start, FixedUpdate, Update, coroutines, invokes, animations, LateUpdate,
		// end-of-frame coroutines, then the objects destroyed during the frame go.
		public static void Step(float deltaTime = 1f / 60f)
		{
			Time.Advance(deltaTime);
			foreach (MonoBehaviour b in Running().Where(b => !b.started).ToList())
			{
				b.started = true;
				Send(b, "Start", null, false);
			}
			// FixedUpdate runs exactly once per Step, whatever deltaTime is, whereas Unity runs it
			// zero or more times a frame to keep its fixed timestep.
			SendToRunning("FixedUpdate");
			SendToRunning("Update");
			List<Routine> resumed = nextFrame;
			nextFrame = new List<Routine>();
			foreach (Routine r in resumed) Resume(r);
			foreach (Invocation i in invocations.Where(i => i.due <= Time.time).ToList())
			{
				invocations.Remove(i);
				// A method name that matches nothing is skipped silently, whereas Unity logs an
				// error that the invoked method could not be called.
				if (i.owner) Send(i.owner, i.method, null, false);
			}
			foreach (GameObject go in Objects.Where(g => g.activeInHierarchy))
				foreach (Animation a in go.GetComponents<Animation>())
					if (a.enabled) a.Advance(Time.deltaTime);
			SendToRunning("LateUpdate");
			List<Routine> ending = endOfFrame;
			endOfFrame = new List<Routine>();
			foreach (Routine r in ending) Resume(r);
			FlushDestroyed();
		}

		public static void Step(int frames, float deltaTime = 1f / 60f)
		{
			for (int i = 0; i < frames; i++) Step(deltaTime);
		}

		// Loads a level: what DontDestroyOnLoad did not keep is destroyed, then the rest hear
		// OnLevelWasLoaded(index).
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.keptOnLoad).ToList())
				pendingDestroy.Add(go);
			FlushDestroyed();
			SendToAll("OnLevelWasLoaded", index, true);
		}

		public static void ApplicationPause(bool pause) { SendToAll("OnApplicationPause", pause, true); }
		public static void ApplicationFocus(bool focus) { SendToAll("OnApplicationFocus", focus, true); }
		public static void ApplicationQuit() { SendToAll("OnApplicationQuit", null, false); }

		// Destroys everything and resets time, input, invokes, coroutines and the unsaved prefs.
		public static void Clear()
		{
			pendingDestroy.AddRange(objects.Where(g => g.transform.parent == null));
			FlushDestroyed();
			objects.Clear();
			invocations.Clear();
			nextFrame.Clear();
			endOfFrame.Clear();
			loadedLevel = 0;
			Time.Reset();
			Input.Reset();
			PlayerPrefs.Unload();
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return Objects.Where(g => g.activeInHierarchy)
				.SelectMany(g => g.GetComponents<MonoBehaviour>())
				.Where(b => b.enabled && b.awoken);
		}

		static void SendToRunning(string message)
		{
			foreach (MonoBehaviour b in Running().ToList())
				if (b && b.enabled && b.gameObject.activeInHierarchy) Send(b, message, null, false);
		}

		static void SendToAll(string message, object arg, bool hasArg)
		{
			foreach (GameObject go in Objects.Where(g => g.activeInHierarchy))
				Send(go, message, arg, hasArg);
		}

		internal static void Send(GameObject go, string message, object arg, bool hasArg)
		{
			foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
				Send(b, message, arg, hasArg);
		}

		internal static bool Send(Component target, string message, object arg, bool hasArg)
		{
			if (!(target is MonoBehaviour) || target.destroyed) return false;
			MethodInfo method = Find(target.GetType(), message, hasArg);
			if (method == null) return false;
			try
			{
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}

		static MethodInfo Find(Type type, string name, bool hasArg)
		{
			if (methods.TryGetValue((type, name, hasArg), out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				MethodInfo[] candidates = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
				found = candidates.FirstOrDefault(m => m.GetParameters().Length == (hasArg ? 1 : 0))
					?? candidates.FirstOrDefault(m => m.GetParameters().Length == 0);
			}
			methods[(type, name, hasArg)] = found;
			return found;
		}

		// As the engine's serializer does for a new component: serialized fields of plain
		// [Serializable] classes, arrays, lists and strings are never null.
		internal static void InitialiseSerialized(object target, int depth)
		{
			if (depth > 4) return;
			foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (f.IsInitOnly || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || f.GetValue(target) != null) continue;
				Type t = f.FieldType;
				if (t == typeof(string)) f.SetValue(target, "");
				else if (t.IsArray) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(target, Activator.CreateInstance(t));
				else if (t.IsClass && !t.IsAbstract && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(Type.EmptyTypes) != null)
				{
					object value = Activator.CreateInstance(t);
					InitialiseSerialized(value, depth + 1);
					f.SetValue(target, value);
				}
			}
		}

		// Awake on the first activation, then OnEnable when enabled.
		internal static void Activate(Component c)
		{
			if (!(c is Behaviour b)) return;
			if (!b.awoken)
			{
				b.awoken = true;
				Send(b, "Awake", null, false);
			}
			if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnEnable", null, false);
		}

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			foreach (Component c in go.components.ToList())
			{
				if (nowActive) Activate(c);
				else if (c is Behaviour b && b.awoken && b.enabled) Send(b, "OnDisable", null, false);
			}
			foreach (Transform child in go.transform)
				if (child.gameObject.activeSelf) ActivationChanged(child.gameObject, nowActive);
		}

		internal static void Destroy(Object obj)
		{
			if (!Object.IsNull(obj)) pendingDestroy.Add(obj);
		}

		static void FlushDestroyed()
		{
			while (pendingDestroy.Count > 0)
			{
				Object obj = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				if (obj.destroyed) continue;
				if (obj is GameObject go)
				{
					foreach (Transform t in go.transform.Hierarchy().ToList())
						foreach (Component c in t.gameObject.components.ToList()) DestroyComponent(c);
					foreach (Transform t in go.transform.Hierarchy().ToList())
					{
						t.gameObject.destroyed = true;
						objects.Remove(t.gameObject);
					}
					go.transform.parent = null;
				}
				else if (obj is Component c)
				{
					DestroyComponent(c);
					c.gameObject.components.Remove(c);
				}
			}
		}

		static void DestroyComponent(Component c)
		{
			if (c is Behaviour b && b.awoken)
			{
				if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnDisable", null, false);
				Send(b, "OnDestroy", null, false);
			}
			c.destroyed = true;
			invocations.RemoveAll(i => i.owner == c);
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time)
		{
			invocations.Add(new Invocation { owner = owner, method = method, due = Time.time + time });
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			return invocations.Any(i => ReferenceEquals(i.owner, owner) && i.method == method);
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			invocations.RemoveAll(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner };
			r.stack.Push(routine);
			Resume(r);
			return new Coroutine();
		}

		static void Resume(Routine r)
		{
			if (!r.owner) return;
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				if (!top.MoveNext())
				{
					r.stack.Pop();
					continue;
				}
				// Only a nested IEnumerator and WaitForEndOfFrame are handled apart: any other
				// yielded value, a WaitForSeconds or a Coroutine among them, resumes on the next
				// frame, whereas Unity waits out the seconds or the other coroutine.
				if (top.Current is IEnumerator nested)
				{
					r.stack.Push(nested);
					continue;
				}
				(top.Current is WaitForEndOfFrame ? endOfFrame : nextFrame).Add(r);
				return;
			}
		}

		// A copy of the object, its components' fields and its children; references inside the
		// copied hierarchy point at the copies, as the engine's Instantiate does. The copy is placed
		// where it was (or at the given place) before it wakes.
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			// The root copy keeps the source's name unchanged, whereas Unity's Instantiate adds
			// (Clone) to it.
			GameObject copy = CloneObject(source, map);
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			copy.transform.localPosition = position ?? source.transform.position;
			copy.transform.rotation = rotation ?? source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			if (copy.activeInHierarchy) ActivationChanged(copy, true);
			return map[original];
		}

		static GameObject CloneObject(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			copy.SetActiveQuietly(source.activeSelf);
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components.Where(c => !(c is Transform) && !c.destroyed))
			{
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform)
			{
				GameObject childCopy = CloneObject(child.gameObject, map);
				childCopy.transform.parent = copy.transform;
				childCopy.transform.localPosition = child.localPosition;
				childCopy.transform.rotation = child.rotation;
				childCopy.transform.localScale = child.localScale;
			}
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Every instance field is copied, private and non-serialized ones too, whereas
					// Unity's Instantiate copies only serialized fields and leaves the others as a
					// new instance has them.
					f.SetValue(to, CopyValue(f.GetValue(from), map, 0));
				}
			}
			if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
			to.OnCloned();
		}

		// Serialized data is copied deeply: arrays, lists and [Serializable] classes get copies, and
		// references into the copied hierarchy point at the copies.
		static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
		{
			if (value == null || depth > 8) return value;
			if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			Type t = value.GetType();
			if (value is Array a)
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)value) list.Add(CopyValue(item, map, depth + 1));
				return list;
			}
			if (t.IsClass && t != typeof(string) && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly)
			{
				object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
				for (Type ct = t; ct != null; ct = ct.BaseType)
					foreach (FieldInfo f in ct.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(copy, CopyValue(f.GetValue(value), map, depth + 1));
				return copy;
			}
			return value;
		}
	}
}
