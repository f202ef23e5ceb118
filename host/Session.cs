using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

// One run of the game: the scenes and prefabs registered, PlayerPrefs loaded, _Main loaded, then typed commands.
public sealed class Session
{
	static bool echo;                                   // the program echoes all output to the console; tests only capture it
	readonly StringBuilder printed = new StringBuilder();
	bool ended;

	public Session(string prefsPath = null)
	{
		FreshStatics();
		EngineHost.Reset();
		EngineHost.Out = new Capture(printed);
		Scenes.Register();
		Prefabs.Register();
		EngineHost.PrefsPath = prefsPath;
		EngineHost.LoadPrefs();
		SceneManager.LoadScene("_Main");
		EngineHost.Frame();
		EngineHost.Out.WriteLine("started " + SceneManager.GetActiveScene().name + ", prefs " + (prefsPath ?? "in memory"));
	}

	// A start of the program: the statics of the game and of the EasyMobile stand-in (its events) go back to their first
	// values, as in a new process. TypeInitializer.Invoke would not run an initializer twice, so a dynamic method calls it.
	static void FreshStatics()
	{
		foreach (Type t in typeof(Loader).Assembly.GetTypes().Concat(typeof(EasyMobile.Advertising).Assembly.GetTypes().Where(t => t.Namespace == "EasyMobile")))
		{
			if (t.ContainsGenericParameters)
				continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly)
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (t.TypeInitializer == null || t.Namespace == "EasyMobile")
				continue;
			DynamicMethod init = new DynamicMethod("init", null, null, t.Module, true);
			ILGenerator il = init.GetILGenerator();
			il.Emit(OpCodes.Call, t.TypeInitializer);
			il.Emit(OpCodes.Ret);
			init.Invoke(null, null);
		}
		EasyMobile.Notifications.Pending.Clear();
	}

	// Runs one command line as typed; returns what was printed meanwhile (its result line, Debug.Log lines).
	public string Do(string command)
	{
		printed.Clear();
		ended |= Commands.Run(command);
		return printed.ToString();
	}

	public static int Main(string[] args)
	{
		int at = Array.IndexOf(args, "--prefs");
		echo = true;
		Session session = new Session(at >= 0 && at + 1 < args.Length ? args[at + 1] : "game.prefs");
		string line;
		while (!session.ended && (line = Console.ReadLine()) != null)
			session.Do(line);
		if (!session.ended)
			session.Do("quit");
		return 0;
	}

	sealed class Capture : TextWriter
	{
		readonly StringBuilder into;

		public Capture(StringBuilder into)
		{
			this.into = into;
		}

		public override Encoding Encoding { get { return Encoding.UTF8; } }

		public override void Write(char c)
		{
			into.Append(c);
			if (echo)
				Console.Out.Write(c);
		}

		public override void Write(string s)
		{
			into.Append(s);
			if (echo)
				Console.Out.Write(s);
		}
	}
}
