// Stands in for the Unity engine: scenes, saved preferences, the application and the web.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		internal static Scene scene;

		// Takes effect at the end of the frame.
		public static void LoadScene(string sceneName) {
			Engine.load = sceneName;
		}

		public static Scene GetActiveScene() {
			return scene;
		}
	}
}

namespace UnityEngine {
	// Kept in memory.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static string GetString(string key, string defaultValue = "") {
			return prefs.TryGetValue(key, out object v) ? (string)v : defaultValue;
		}

		public static void SetString(string key, string value) {
			prefs[key] = value;
		}

		public static int GetInt(string key, int defaultValue = 0) {
			return prefs.TryGetValue(key, out object v) ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value) {
			prefs[key] = value;
		}

		public static void DeleteAll() {
			prefs.Clear();
		}
	}

	/// <summary>
	/// Only three languages are named here, so any other culture gives Unknown, while Unity's enum
	/// names many more.
	/// </summary>
	public enum SystemLanguage { English, Portuguese, Spanish, Unknown }

	public static class Application {
		/// <summary>
		/// Gives a folder named persistentData under the system temp directory, created on each
		/// read, while Unity gives a fixed per-application folder.
		/// </summary>
		public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentData")).FullName;

		// From the current culture.
		public static SystemLanguage systemLanguage {
			get {
				CultureInfo c = CultureInfo.CurrentUICulture;
				SystemLanguage l;
				return Enum.TryParse((c.IsNeutralCulture ? c : c.Parent).EnglishName, out l) ? l : SystemLanguage.Unknown;
			}
		}
	}

	// A real HTTP GET, started at once.
	public class WWW {
		static HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		internal Task task;
		public string text, error;

		public WWW(string url) {
			task = Task.Run(async () => {
				try {
					HttpResponseMessage r = await http.GetAsync(url);
					text = await r.Content.ReadAsStringAsync();
					if (!r.IsSuccessStatusCode) {
						error = (int)r.StatusCode + " " + r.ReasonPhrase;
					}
				} catch (Exception e) {
					error = e.Message;
				}
			});
		}

		public static string EscapeURL(string s) {
			return WebUtility.UrlEncode(s);
		}
	}
}
