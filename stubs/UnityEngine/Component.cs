// Stand-in for UnityEngine's Component, Behaviour, MonoBehaviour (Invoke, coroutines) and the yield instructions.
using System;
using System.Collections;

namespace UnityEngine {
	public class Component : Object {
		internal GameObject go;
		internal int order;
		internal bool awoken, live, started;
		internal System.Reflection.MethodInfo[] life;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		internal virtual bool IsEnabled { get { return true; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public void SendMessage(string method) { go.SendMessage(method); }
		public void SendMessage(string method, SendMessageOptions options) { go.SendMessage(method, null, options); }
		public void SendMessage(string method, object value) { go.SendMessage(method, value); }
		public void SendMessage(string method, object value, SendMessageOptions options) { go.SendMessage(method, value, options); }
	}

	public class Behaviour : Component {
		internal bool enabledField = true;
		internal override bool IsEnabled { get { return enabledField; } }
		public bool enabled {
			get { return enabledField; }
			set {
				if (enabledField == value) return;
				enabledField = value;
				if (value && go != null && go.activeInHierarchy) Engine.Enliven(this);
				else if (!value && live) Engine.Disable(this);
			}
		}
		public bool isActiveAndEnabled { get { return enabledField && go != null && go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string method, float time) { Engine.AddInvoke(this, method, time, -1); }
		public void InvokeRepeating(string method, float time, float repeatRate) { Engine.AddInvoke(this, method, time, Math.Max(repeatRate, 1e-5f)); }
		public void CancelInvoke() { Engine.invokes.RemoveAll(i => i.target == this); }
		public void CancelInvoke(string method) { Engine.invokes.RemoveAll(i => i.target == this && i.method == method); }
		public bool IsInvoking(string method) { return Engine.invokes.Exists(i => i.target == this && i.method == method); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine, null); }
		public Coroutine StartCoroutine(string method) {
			var m = Engine.Find(GetType(), method, 0);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) { Debug.LogError("Coroutine '" + method + "' couldn't be started!"); return null; }
			return Engine.StartRoutine(this, (IEnumerator)m.Invoke(this, null), method);
		}
		public void StopCoroutine(string method) { Engine.routines.ForEach(r => { if (r.owner == this && r.method == method) r.done = true; }); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	/// <summary>
	/// Unity's Coroutine exposes no members and only refers to a running routine; this one holds
	/// the loop's bookkeeping for it: the enumerator stack, wake time, awaited coroutine,
	/// end-of-frame flag, done flag and the frame it last stepped.
	/// </summary>
	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal string method;
		internal System.Collections.Generic.List<IEnumerator> stack = new System.Collections.Generic.List<IEnumerator>();
		internal double wakeAt;
		internal bool endOfFrame, done;
		internal Coroutine waitFor;
		internal int stepFrame;
	}
}
