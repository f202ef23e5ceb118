// Stand-in for NGUI's EventDelegate: a target component and the name of a parameterless method to call on it.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
	public MonoBehaviour target;
	public string methodName;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}

	// Calls the method (any access, declared on the target's class or a base class); destroyed targets are skipped.
	public bool Execute()
	{
		if (target == null || string.IsNullOrEmpty(methodName)) return false;
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (System.Type t = target.GetType(); t != null; t = t.BaseType)
		{
			MethodInfo m = t.GetMethod(methodName, flags, null, System.Type.EmptyTypes, null);
			if (m == null) continue;
			m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			return true;
		}
		Debug.Log("EventDelegate: " + target.GetType().Name + " has no method " + methodName + "()");
		return false;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; i++)
			if (list[i] != null) list[i].Execute();
	}
}
