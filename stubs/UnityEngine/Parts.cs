// Unity の代わり (stand-in): Unity そのものではなく、このプロジェクトの呼び出し元から書いた簡単なもの。
// PlayerPrefs、音、2D の当たり、UI の Image
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	//プレイヤーの設定: テキストファイルに 1行ずつ key=value で残す
	public static class PlayerPrefs
	{
		public static string path = "playerprefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> all()
		{
			if (prefs != null) return prefs;
			prefs = new Dictionary<string, string>();
			if (File.Exists(path))
			{
				foreach (var l in File.ReadAllLines(path))
				{
					int i = l.IndexOf('=');
					if (i > 0) prefs[l.Substring(0, i)] = l.Substring(i + 1);
				}
			}
			return prefs;
		}

		static void save() => File.WriteAllLines(path, all().Select(p => p.Key + "=" + p.Value));

		public static int GetInt(string key, int defaultValue) => all().TryGetValue(key, out var v) && int.TryParse(v, out var n) ? n : defaultValue;
		public static string GetString(string key, string defaultValue) => all().TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetInt(string key, int value) => SetString(key, value.ToString());

		public static void SetString(string key, string value)
		{
			all()[key] = value;
			// Each set rewrites the whole file, whereas Unity holds changes in memory until
			// PlayerPrefs.Save or quitting.
			save();
		}

		public static void DeleteAll()
		{
			all().Clear();
			save();
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play only sets the flag, and no clip is loaded or heard.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Collision2D
	{
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Color color = new Color(1, 1, 1, 1);
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
	}
}
