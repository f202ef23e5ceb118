// Stand-in for the Unity player loop: object registry, life cycle, frames, Invoke, coroutines, destroys, scene loads; EngineHost is the host's handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine {
	public static class EngineHost {
		public static System.IO.TextWriter Out = Console.Out;
		public static string PrefsPath;
		public static IEnumerable<GameObject> Objects { get { return Engine.objects.FindAll(g => !g.asset && !g.destroyed); } }

		public static void Reset() { Engine.Reset(); }
		public static void RegisterScene(string name, Action build) { Engine.scenes.Add(new KeyValuePair<string, Action>(name, build)); }
		public static void Frame() { Engine.Frame(); }
		public static void Run(float seconds) { for (int n = (int)Math.Ceiling(seconds * 40.0 - 1e-4); n > 0; n--) Engine.Frame(); }
		public static void Pause(bool paused) {
			Engine.Broadcast("OnApplicationPause", new object[] { paused });
			if (paused) PlayerPrefs.Save();
		}
		public static void Quit() { Engine.Broadcast("OnApplicationQuit", null); PlayerPrefs.Save(); }
		public static void MakeAsset(GameObject go) {
			if (go.activeInHierarchy) Engine.Deactivate(go);
			Engine.SetAsset(go, true);
			go.activeSelf = true;
		}
		public static void RegisterAsset(string path, Object asset) { Resources.assets[path] = asset; }
		public static void LoadPrefs() { PlayerPrefs.Load(); }
	}

	internal sealed class Invocation {
		internal MonoBehaviour target;
		internal string method;
		internal double due;
		internal float repeat;
		internal long seq;
	}

	internal static class Engine {
		/// <summary>
		/// Each Frame moves the clock on by exactly 1/40 s, whatever the wall time, so Time.time is
		/// frame × 0.025 (frame 40 reads 1.0); Unity's frames take real time and vary in length.
		/// </summary>
		internal const double Step = 1.0 / 40;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly List<Component> pending = new List<Component>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<Type, MethodInfo[]> lifeCache = new Dictionary<Type, MethodInfo[]>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();
		/// <summary>
		/// The loop calls only these six messages; LateUpdate and FixedUpdate are never called
		/// here, unlike Unity, which calls them every frame and every physics step.
		/// </summary>
		static readonly string[] lifeNames = { "Awake", "OnEnable", "Start", "Update", "OnDisable", "OnDestroy" };
		const int AWAKE = 0, ENABLE = 1, START = 2, UPDATE = 3, DISABLE = 4, DESTROY = 5;
		internal static int addCount, frame, loadFrame, scene = -1, pendingScene = -1;
		static long invokeCount;
		static bool inFrame, building, loading;

		internal static double Now { get { return frame * Step; } }

		// --- reflection ---
		internal static MethodInfo Find(Type type, string name, int argc) {
			var key = (type, name, argc);
			MethodInfo m;
			if (methodCache.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo x in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (x.Name == name && x.GetParameters().Length == argc) { m = x; break; }
			return methodCache[key] = m;
		}

		internal static MethodInfo[] Life(Type t) {
			MethodInfo[] l;
			if (!lifeCache.TryGetValue(t, out l)) lifeCache[t] = l = Array.ConvertAll(lifeNames, n => Find(t, n, 0));
			return l;
		}

		internal static object Call(object target, MethodInfo m, object[] args) {
			object r = null;
			// An exception from the called method is caught and logged as one line with its type,
			// message and throwing method, where Unity logs it with a full stack trace; either way
			// the loop goes on.
			try { r = m.Invoke(target, args); }
			catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
			catch (ArgumentException e) { LogException(e); }
			if (r is IEnumerator && target is MonoBehaviour) return StartRoutine((MonoBehaviour)target, (IEnumerator)r, null);
			return r;
		}

		internal static void LogException(Exception e) {
			StackFrame f = new StackTrace(e).GetFrame(0);
			MethodBase at = f == null ? null : f.GetMethod();
			string where = at == null ? null : at.DeclaringType == null ? at.Name : at.DeclaringType.Name + "." + at.Name;
			if (at != null && at.DeclaringType != null && at.DeclaringType.Name.StartsWith("<") && at.DeclaringType.DeclaringType != null)
				where = at.DeclaringType.DeclaringType.Name + "." + at.DeclaringType.Name.Substring(1, Math.Max(0, at.DeclaringType.Name.IndexOf('>') - 1));
			Debug.LogError(e.GetType().Name + ": " + e.Message + (where == null ? "" : " (at " + where + ")"));
		}

		static void CallLife(Component c, int which) {
			MethodInfo m = c.life[which];
			if (m != null) Call(c, m, null);
		}

		internal static void Broadcast(string method, object[] args) {
			foreach (GameObject g in objects.ToArray())
				if (g.activeInHierarchy)
					foreach (Component c in g.components.ToArray()) {
						MethodInfo m = Find(c.GetType(), method, args == null ? 0 : args.Length);
						if (m != null && c) Call(c, m, args);
					}
		}

		// --- life cycle ---
		internal static void Enliven(Component c) {
			if (building) { pending.Add(c); return; }
			if (!c || !c.go.activeInHierarchy) return;
			if (!c.awoken) { c.awoken = true; CallLife(c, AWAKE); }
			if (c && c.IsEnabled && !c.live && c.go.activeInHierarchy) { c.live = true; CallLife(c, ENABLE); }
		}

		internal static void Activate(GameObject g) {
			if (!g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray()) Enliven(c);
			foreach (Transform t in g.transform.children.ToArray()) Activate(t.gameObject);
		}

		internal static void Deactivate(GameObject g) {
			foreach (Component c in g.components.ToArray()) {
				if (c.live) Disable(c);
				routines.ForEach(r => { if (r.owner == c) r.done = true; });
			}
			foreach (Transform t in g.transform.children.ToArray()) Deactivate(t.gameObject);
		}

		internal static void Disable(Component c) { c.live = false; CallLife(c, DISABLE); }

		internal static void SetAsset(GameObject g, bool asset) {
			g.asset = asset;
			foreach (Transform t in g.transform.children) SetAsset(t.gameObject, asset);
		}

		static void RunPending() {
			while (pending.Count > 0) {
				Component[] list = pending.ToArray();
				pending.Clear();
				Array.Sort(list, (a, b) => a.order.CompareTo(b.order));
				foreach (Component c in list) Enliven(c);
			}
		}

		// --- destroy ---
		internal static void Destroy(Object o) { if (!toDestroy.Contains(o)) toDestroy.Add(o); }

		static void Tree(GameObject g, List<GameObject> all) {
			all.Add(g);
			foreach (Transform t in g.transform.children) Tree(t.gameObject, all);
		}

		internal static void DestroyNow(Object o) {
			if (!o) return;
			GameObject g = o as GameObject;
			Component k = o as Component;
			if (g != null) {
				var all = new List<GameObject>();
				Tree(g, all);
				foreach (GameObject x in all) foreach (Component c in x.components.ToArray()) if (c.live) Disable(c);
				foreach (GameObject x in all) foreach (Component c in x.components.ToArray()) if (c.awoken && !c.destroyed) CallLife(c, DESTROY);
				foreach (GameObject x in all) { x.destroyed = true; x.components.ForEach(c => c.destroyed = true); }
				if (g.transform.parent_ != null) g.transform.parent_.children.Remove(g.transform);
				objects.RemoveAll(x => x.destroyed);
			} else if (k != null) {
				if (k is Transform) { Debug.LogError("Destroying the transform component is not permitted."); return; }
				if (k.live) Disable(k);
				if (k.awoken) CallLife(k, DESTROY);
				k.destroyed = true;
				k.go.components.Remove(k);
			} else o.destroyed = true;
			components.RemoveAll(c => c.destroyed);
			invokes.RemoveAll(i => !i.target);
			routines.ForEach(r => { if (!r.owner) r.done = true; });
		}

		// --- invoke and coroutines ---
		internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat) {
			invokes.Add(new Invocation { target = target, method = method, due = Now + Math.Max(0, time), repeat = repeat, seq = ++invokeCount });
		}

		static void RunInvokes() {
			double now = Now + 1e-6;
			List<Invocation> due = invokes.FindAll(i => i.due <= now);
			due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.seq.CompareTo(b.seq));
			foreach (Invocation i in due) {
				if (!invokes.Contains(i)) continue;
				if (!i.target) { invokes.Remove(i); continue; }
				if (!i.target.go.activeInHierarchy) continue;
				if (i.repeat < 0) invokes.Remove(i);
				else do i.due += i.repeat; while (i.due <= now);
				MethodInfo m = Find(i.target.GetType(), i.method, 0);
				if (m == null) Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
				else Call(i.target, m, null);
			}
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e, string method) {
			if (e == null) return null;
			if (!owner.go.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine r = new Coroutine { owner = owner, method = method };
			r.stack.Add(e);
			routines.Add(r);
			Advance(r);
			return r;
		}

		static void Advance(Coroutine r) {
			r.stepFrame = frame; r.endOfFrame = false; r.waitFor = null; r.wakeAt = 0;
			while (!r.done) {
				IEnumerator e = r.stack[r.stack.Count - 1];
				bool more;
				try { more = e.MoveNext(); } catch (Exception x) { LogException(x); r.done = true; return; }
				if (!more) {
					r.stack.RemoveAt(r.stack.Count - 1);
					if (r.stack.Count == 0) r.done = true;
					continue;
				}
				object y = e.Current;
				if (y is IEnumerator) { r.stack.Add((IEnumerator)y); continue; }
				if (y is WaitForSeconds) r.wakeAt = Now + ((WaitForSeconds)y).seconds;
				else if (y is WaitForEndOfFrame) r.endOfFrame = true;
				else if (y is Coroutine) r.waitFor = (Coroutine)y;
				// Any other yielded value, null included, resumes on the next frame; an
				// AsyncOperation, which Unity waits on until it completes, is not waited on here.
				return;
			}
		}

		static void StepRoutines(bool endPhase) {
			foreach (Coroutine r in routines.ToArray()) {
				if (r.done || r.endOfFrame != endPhase || (!endPhase && r.stepFrame == frame)) continue;
				if (!r.owner) { r.done = true; continue; }
				if (!r.owner.go.activeInHierarchy || r.wakeAt > Now + 1e-6 || (r.waitFor != null && !r.waitFor.done)) continue;
				Advance(r);
			}
			routines.RemoveAll(r => r.done);
		}

		// --- frame ---
		internal static void Frame() {
			inFrame = true;
			frame++;
			try {
				RunPending();
				foreach (Component c in components.ToArray())
					if (!c.started && c.live && !c.destroyed) { c.started = true; CallLife(c, START); }
				foreach (Component c in components.ToArray())
					if (c.started && c.live && !c.destroyed) CallLife(c, UPDATE);
				RunInvokes();
				StepRoutines(false);
				DG.Tweening.DOTween.Step((float)Step);
				TriggerSystem.Step();
				StepRoutines(true);
				while (toDestroy.Count > 0) {
					Object o = toDestroy[0];
					toDestroy.RemoveAt(0);
					DestroyNow(o);
				}
			} finally { inFrame = false; }
			if (pendingScene >= 0) { int i = pendingScene; pendingScene = -1; LoadNow(i); }
		}

		// --- scenes ---
		internal static void LoadScene(int index, string name) {
			if (index < 0 || index >= scenes.Count) {
				Debug.LogError(name != null
					? "Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded."
					: "Scene with build index: " + index + " couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			// Outside a frame the scene loads at once, before this call returns; inside a frame or
			// during a load it waits until the frame or load ends, whereas Unity always completes
			// the load in a later frame.
			if (inFrame || loading) pendingScene = index;
			else LoadNow(index);
		}

		static void LoadNow(int index) {
			loading = true;
			try {
				foreach (GameObject g in objects.ToArray())
					if (!g.destroyed && !g.asset && g.transform.parent_ == null && !g.keep) DestroyNow(g);
				loadFrame = frame;
				scene = index;
				building = true;
				try { scenes[index].Value(); }
				catch (Exception e) { LogException(e); }
				finally { building = false; }
				RunPending();
			} finally { loading = false; }
			if (pendingScene >= 0 && !inFrame) { int i = pendingScene; pendingScene = -1; LoadNow(i); }
		}

		internal static void Reset() {
			loading = true;
			foreach (GameObject g in objects.ToArray())
				if (!g.asset && g.transform.parent_ == null) DestroyNow(g);
			foreach (GameObject g in objects) { g.destroyed = true; g.components.ForEach(c => c.destroyed = true); }
			objects.Clear(); components.Clear(); pending.Clear(); toDestroy.Clear(); invokes.Clear(); routines.Clear(); scenes.Clear();
			Resources.assets.Clear(); Resources.cache.Clear();
			EngineHost.PrefsPath = null;
			PlayerPrefs.prefs.Clear();
			addCount = frame = loadFrame = 0; scene = pendingScene = -1;
			inFrame = building = loading = false;
		}
	}
}
