// Stand-in for UnityEngine's Time, Debug, Application (SystemLanguage, NetworkReachability) and Screen.
using System;
using System.Globalization;

namespace UnityEngine {
	public static class Time {
		public static float time { get { return (float)Engine.Now; } }
		/// <summary>
		/// Fixed at 1/40 s (0.025) here; Unity's deltaTime is the measured length of the last
		/// frame.
		/// </summary>
		public static float deltaTime { get { return (float)Engine.Step; } }
		public static float timeSinceLevelLoad { get { return (float)((Engine.frame - Engine.loadFrame) * Engine.Step); } }
	}

	public static class Debug {
		public static void Log(object message) { EngineHost.Out.WriteLine(message == null ? "Null" : message.ToString()); }
		internal static void LogError(object message) { Log("Error: " + message); }
	}

	public enum SystemLanguage {
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish,
		French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian,
		Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese,
		ChineseSimplified, ChineseTraditional, Unknown
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		public static int targetFrameRate { get; set; } = -1;
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static SystemLanguage systemLanguage {
			get {
				CultureInfo c = CultureInfo.CurrentUICulture;
				while (!c.IsNeutralCulture && c.Parent != CultureInfo.InvariantCulture && !c.Equals(CultureInfo.InvariantCulture)) c = c.Parent;
				string n = c.EnglishName;
				SystemLanguage l;
				foreach (string s in new[] { n.Replace(" ", "").Replace("(", "").Replace(")", ""), n.Split(' ')[0] })
					if (Enum.TryParse(s, out l) && l != SystemLanguage.Unknown) return l;
				return SystemLanguage.English;
			}
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 720 by 1280 here; Unity reports the real screen or window size.
		/// </summary>
		public static int width { get { return 720; } }
		public static int height { get { return 1280; } }
	}
}
