using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

// The typed commands: what the player does. Each prints one line saying what it did (show and prefs: a line per item).
static class Commands
{
	public static readonly string Help = string.Join("\n",
		"click OBJ               taps a button: runs its onClick delegates and sends it OnClick",
		"call TYPE.METHOD [ARG]  runs a public method on the active component of that game type (or a static one)",
		"send OBJ MESSAGE [ARG]  SendMessage, e.g. send Mouth OnDrop Food / send Shower OnPress true / send Food OnDrag 5,0",
		"move OBJ X Y            puts an object at a world position",
		"wait SECONDS            lets time pass, frame by frame (40 a second)",
		"show [TEXT]             the active scene, language and font, and every shown label, sprite and bar (paths containing TEXT)",
		"prefs KEY...            PlayerPrefs values",
		"pause / resume          the app goes to the background and back",
		"quit                    the app goes to the background, then OnApplicationQuit, saves PlayerPrefs and ends",
		"OBJ is a GameObject name; NAME#K is the K-th active one (from 1); quote names with spaces: \"Menu - Number\".",
		"ARG: a GameObject name, X,Y (a Vector2), an int, a float, true/false, or a string.");

	static readonly CultureInfo inv = CultureInfo.InvariantCulture;
	static readonly Assembly game = typeof(Loader).Assembly;

	sealed class Fail : Exception
	{
		public Fail(string message) : base(message) { }
	}

	// Runs one command line; true once it was quit.
	public static bool Run(string line)
	{
		TextWriter o = EngineHost.Out;
		string[] w = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
		if (w.Length == 0)
			return false;
		try {
			string done = Act(w, o);
			if (done != null) {
				o.WriteLine(done);
				if (w[0] != "quit" && w[0] != "wait")
					EngineHost.Frame();
			}
		} catch (Fail e) {
			o.WriteLine(e.Message);
		} catch (Exception e) {
			Exception inner = e is TargetInvocationException ? e.InnerException : e;
			MethodBase at = inner.TargetSite;
			o.WriteLine("error in " + w[0] + ": " + inner.GetType().Name + (at == null ? "" : " at " + at.DeclaringType.Name + "." + at.Name) + ": " + inner.Message);
		}
		return w[0] == "quit";
	}

	// Acts; returns the line to print before the frame that follows, or null for a command that printed its own lines.
	static string Act(string[] w, TextWriter o)
	{
		switch (w[0]) {
		case "click":
			GameObject button = Find(Need(w, 1), true);
			if (button.GetComponent<UIButton>() == null && !Receives(button, "OnClick"))
				throw new Fail(w[1] + " is no button");
			Cover over = EngineHost.Objects.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Cover>()).FirstOrDefault(c => c != null && c.covered.Contains(button));
			if (over != null)
				throw new Fail(w[1] + " is covered by " + over.name);
			foreach (UIButton b in button.GetComponents<UIButton>())
				EventDelegate.Execute(b.onClick);
			button.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			return "clicked " + w[1];
		case "call":
			return Call(Need(w, 1), w.Length > 2 ? w[2] : null);
		case "send":
			GameObject to = Find(Need(w, 1), true);
			if (!Receives(to, Need(w, 2)))
				throw new Fail("no receiver of " + w[2] + " on " + w[1]);
			string by = to.GetComponents<Component>().Select(c => Refused(c.GetType(), w[2])).FirstOrDefault(r => r != null);
			if (by != null)
				throw new Fail(w[2] + " is reached by " + by + " only");
			if (w.Length > 3)
				to.SendMessage(Need(w, 2), Arg(w[3], null), SendMessageOptions.DontRequireReceiver);
			else
				to.SendMessage(Need(w, 2), SendMessageOptions.DontRequireReceiver);
			return "sent " + string.Join(" ", w.Skip(2)) + " to " + w[1];
		case "move":
			Transform t = Find(Need(w, 1), true).transform;
			t.position = new Vector3(Num(Need(w, 2)), Num(Need(w, 3)), t.position.z);
			return "moved " + w[1] + " to " + w[2] + " " + w[3];
		case "wait":
			EngineHost.Run(Num(Need(w, 1)));
			return "waited " + w[1] + " s";
		case "pause":
		case "resume":
			EngineHost.Pause(w[0] == "pause");
			return w[0] + "d";
		case "quit":
			// A phone app goes to the background before it is closed.
			EngineHost.Pause(true);
			EngineHost.Quit();
			return EngineHost.PrefsPath == null ? "quit" : "quit, prefs saved to " + EngineHost.PrefsPath;
		case "show":
			o.WriteLine("scene " + SceneManager.GetActiveScene().name);
			// The language and the font replacement that Controller.Awake chose.
			UIFont fonts = Resources.Load("Atlas/Fonts/Fonts", typeof(UIFont)) as UIFont;
			o.WriteLine("language " + Localization.language + ", font " + (fonts.replacement == null ? "none" : fonts.replacement.name));
			foreach (GameObject go in EngineHost.Objects.Where(go => go.activeInHierarchy).ToList()) {
				string path = PathOf(go.transform);
				if (w.Length < 2 || path.Contains(w[1]))
					foreach (string shown in go.GetComponents<Component>().Select(Shown).Where(x => x != null))
						o.WriteLine(path + ": " + shown);
			}
			return null;
		case "prefs":
			foreach (string key in w.Skip(1))
				o.WriteLine(PlayerPrefs.HasKey(key) ? key + " = " + Pref(key) : key + " unset");
			return null;
		case "help":
			o.WriteLine(Help);
			return null;
		}
		throw new Fail("unknown command " + w[0] + " (help lists them)");
	}

	static string Call(string name, string arg)
	{
		string[] tm = name.Split('.');
		if (tm.Length != 2)
			throw new Fail("call takes TYPE.METHOD, not " + name);
		Type type = game.GetType(tm[0]);
		if (type == null)
			throw new Fail("no type " + tm[0]);
		int n = arg == null ? 0 : 1;
		MethodInfo m = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy)
			.FirstOrDefault(x => x.Name == tm[1] && x.GetParameters().Length == n);
		if (m == null)
			throw new Fail("no method " + name + (n == 0 ? "" : " with one argument"));
		string by = Refused(type, m.Name);
		if (by != null)
			throw new Fail(name + " is reached by " + by + " only");
		Component target = m.IsStatic ? null : EngineHost.Objects.Where(go => go.activeInHierarchy)
			.SelectMany(go => go.GetComponents<Component>()).FirstOrDefault(c => type.IsInstanceOfType(c) && (!(c is Behaviour) || ((Behaviour)c).enabled));
		if (target == null && !m.IsStatic)
			throw new Fail("no active " + tm[0]);
		object result = m.Invoke(target, n == 0 ? null : new[] { Arg(arg, m.GetParameters()[0].ParameterType) });
		return "called " + name + (arg == null ? "" : " " + arg) + (m.ReturnType == typeof(void) ? "" : " = " + result);
	}

	// The rewards of a purchase or a watched ad and the signed-in handler: only the store's and the ads' completions
	// (Controller.OnTransactionComplete, HandleShowResult) and a sign-in reach them, never a button. The wheel's spin
	// and its reward too: the wheel's own button spins it once a day, a watched ad again. Returns who reaches it, or null.
	static string Refused(Type type, string method)
	{
		if ((type == typeof(IDManager) || type == typeof(LoaderGame)) && method.StartsWith("Reward") || type == typeof(Controller) && method == "LoginSucceeded")
			return "the store, an ad or a sign-in";
		return type == typeof(Wheel) && (method == "Spin" || method == "Reward") ? "the wheel's button or a watched ad" : null;
	}

	// Whether a component of the object has a method of that name (any access), as SendMessage looks for one.
	static bool Receives(GameObject go, string method)
	{
		foreach (Component c in go.GetComponents<Component>())
			for (Type t = c.GetType(); t != null; t = t.BaseType)
				if (t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Any(x => x.Name == method))
					return true;
		return false;
	}

	// OBJ or NAME#K: the K-th active object of that name, in creation order.
	static GameObject Find(string spec, bool must)
	{
		int k, hash = spec.LastIndexOf('#');
		string name = spec;
		if (hash > 0 && int.TryParse(spec.Substring(hash + 1), out k))
			name = spec.Substring(0, hash);
		else
			k = 1;
		List<GameObject> named = EngineHost.Objects.Where(go => go.name == name).ToList();
		GameObject found = named.Where(go => go.activeInHierarchy).Skip(k - 1).FirstOrDefault();
		if (found == null && must)
			throw new Fail((named.Count == 0 ? "no object named " : "no active object ") + spec);
		return found;
	}

	// ARG as the wanted type, or (want null) as what it looks like: an object's name, X,Y, int, float, bool, else a string.
	static object Arg(string s, Type want)
	{
		string[] xy = s.Split(',');
		int i;
		float f, y;
		bool b;
		object v = s;
		if ((want == null || typeof(Object).IsAssignableFrom(want)) && Find(s, false) != null)
			v = Find(s, false);
		else if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, inv, out f) && float.TryParse(xy[1], NumberStyles.Float, inv, out y))
			v = new Vector2(f, y);
		else if (int.TryParse(s, NumberStyles.Integer, inv, out i))
			v = i;
		else if (float.TryParse(s, NumberStyles.Float, inv, out f))
			v = f;
		else if (bool.TryParse(s, out b))
			v = b;
		if (want == null || want.IsInstanceOfType(v))
			return v;
		if (want == typeof(string))
			return s;
		if (want.IsEnum)
			return Enum.Parse(want, s, true);
		return Convert.ChangeType(v, want, inv);
	}

	static float Num(string s)
	{
		float f;
		if (!float.TryParse(s, NumberStyles.Float, inv, out f))
			throw new Fail("not a number: " + s);
		return f;
	}

	static string Need(string[] w, int i)
	{
		if (i >= w.Length)
			throw new Fail("usage: " + Help.Split('\n').First(l => l.StartsWith(w[0])));
		return w[i];
	}

	static string PathOf(Transform t)
	{
		return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
	}

	// What a widget shows: an enabled label's text, an enabled sprite (and its fill if not full), a bar's value.
	static string Shown(Component c)
	{
		UILabel label = c as UILabel;
		if (label != null && label.enabled && !string.IsNullOrEmpty(label.text))
			return "label \"" + label.text.Replace("\n", "\\n") + "\"";
		UISprite sprite = c as UISprite;
		if (sprite != null && sprite.enabled && !string.IsNullOrEmpty(sprite.spriteName))
			return "sprite " + sprite.spriteName + (sprite.fillAmount == 1f ? "" : " fill " + sprite.fillAmount.ToString("0.00", inv));
		UIProgressBar bar = c as UIProgressBar;
		return bar != null ? "bar " + bar.value.ToString("0.00", inv) : null;
	}

	static string Pref(string key)
	{
		int i = PlayerPrefs.GetInt(key, int.MinValue);
		if (i != int.MinValue)
			return i.ToString(inv);
		float f = PlayerPrefs.GetFloat(key, float.NaN);
		return float.IsNaN(f) ? PlayerPrefs.GetString(key, "") : f.ToString(inv);
	}
}
