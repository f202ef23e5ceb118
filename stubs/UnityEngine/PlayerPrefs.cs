// Stand-in for UnityEngine.PlayerPrefs: in memory, saved to EngineHost.PrefsPath as "key<TAB>i|f|s<TAB>value" lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine {
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		static T Get<T>(string key, T def) { object v; return prefs.TryGetValue(key, out v) && v is T ? (T)v : def; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value ?? ""; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }

		static string Esc(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unesc(string s) {
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length) { c = s[++i]; c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c; }
				b.Append(c);
			}
			return b.ToString();
		}

		/// <summary>
		/// Writes only when EngineHost.PrefsPath is set; with no path the values stay in memory,
		/// unlike Unity, where Save writes them to the platform's storage.
		/// </summary>
		public static void Save() {
			if (EngineHost.PrefsPath == null) return;
			var keys = new List<string>(prefs.Keys);
			keys.Sort(StringComparer.Ordinal);
			var b = new StringBuilder();
			foreach (string k in keys) {
				object v = prefs[k];
				string t = v is int ? "i" : v is float ? "f" : "s";
				string s = v is float ? ((float)v).ToString("R", CultureInfo.InvariantCulture) : v is int ? ((int)v).ToString(CultureInfo.InvariantCulture) : (string)v;
				b.Append(Esc(k)).Append('\t').Append(t).Append('\t').Append(Esc(s)).Append('\n');
			}
			File.WriteAllText(EngineHost.PrefsPath, b.ToString());
		}

		internal static void Load() {
			prefs.Clear();
			if (EngineHost.PrefsPath == null || !File.Exists(EngineHost.PrefsPath)) return;
			foreach (string line in File.ReadAllLines(EngineHost.PrefsPath)) {
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string k = Unesc(p[0]), v = Unesc(p[2]);
				int i; float f;
				if (p[1] == "i" && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) prefs[k] = i;
				else if (p[1] == "f" && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) prefs[k] = f;
				else if (p[1] == "s") prefs[k] = v;
			}
		}
	}
}
