using System;
using System.IO;
using System.Linq;
using UnityEngine;

// Helpers the scene tests share: objects found by name or type, a started game, and a second start from saved prefs.
public static class Play
{
	public static T Find<T>() where T : Component
	{
		return Kit.Find<T>() ?? throw new InvalidOperationException("no " + typeof(T).Name + " in the scene");
	}

	public static GameObject Obj(string name)
	{
		return EngineHost.Objects.First(g => g.name == name);
	}

	// The object of that name that shows (under a parent of that name, if one is given), or null.
	public static GameObject Shown(string name, string parent = null)
	{
		return EngineHost.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy && (parent == null || g.transform.parent.name == parent));
	}

	// A started game with the tutorial skipped: level 1, 200 coins, 5 diamonds, one Fruit1, food bar at a half, in the
	// living room.
	public static Session Played()
	{
		Session s = new Session();
		s.Do("call TutoManager.TutorialEnd");
		return s;
	}

	// A path for a prefs file that is not there yet.
	public static string NewPath()
	{
		string path = Path.GetTempFileName();
		File.Delete(path);
		return path;
	}

	// A first start from a new prefs file, played by first and quit; then the saved prefs changed by change, and a second
	// start from the same file (deleted once read). start makes each start (by default a plain new Session).
	public static Session Again(Action<Session> first, Action change, Func<string, Session> start = null)
	{
		start = start ?? (p => new Session(p));
		string path = NewPath();
		Session s = start(path);
		first?.Invoke(s);
		s.Do("quit");
		change?.Invoke();
		PlayerPrefs.Save();
		s = start(path);
		File.Delete(path);
		EngineHost.PrefsPath = null;	// later saves (a pause) stay in memory
		return s;
	}

	// The store completes the purchase of the product whose id ends with that name (a test's own call, never the host's).
	public static void Paid(string product)
	{
		EasyMobile.InAppPurchasing.RaisePurchaseCompleted(EasyMobile.EM_Settings.InAppPurchasing.Products.Select(p => p.Name).Single(n => n.EndsWith("." + product)));
	}
}
