// Stand-in for the Unity engine (not Unity itself): physics parts, sound, saved preferences,
// logging, links and scene loading.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	/// <summary>A box (center, size) around its object's world position, aligned with the world axes.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal bool Overlaps(Collider o)
		{
			Vector3 d = transform.position + center - (o.transform.position + o.center);
			Vector3 s = (size + o.size) / 2f;
			return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
		}
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1f;
		public bool mute;
		public bool isPlaying { get; private set; }

		/// <summary>Prints the sound's name, unless it is muted.</summary>
		public void Play()
		{
			isPlaying = true;
			if (!mute) Console.WriteLine("Sound: " + gameObject.name + (pitch != 1f ? " at pitch " + pitch.ToString("F2") : ""));
		}

		public void Stop() => isPlaying = false;
	}

	public class Texture : Object { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public static class Debug
	{
		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
	}

	public static class Application
	{
		public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
	}

	/// <summary>
	/// Kept in a plain text file, one "key value" a line, named by the environment variable
	/// PLAYERPREFS (default playerprefs.txt in the working folder); a missing key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

		static Dictionary<string, string> Values
		{
			get
			{
				if (loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					values = File.Exists(loadedFrom)
						? File.ReadAllLines(loadedFrom).Select(l => l.Split(' ')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
						: new Dictionary<string, string>();
				}
				return values;
			}
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			File.WriteAllLines(loadedFrom, values.Select(p => p.Key + " " + p.Value));
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static int GetInt(string key) => Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;
		public static float GetFloat(string key) => Values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f;
		public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
		public static void SetFloat(string key, float value) => Set(key, value.ToString("R", CultureInfo.InvariantCulture));
	}

	/// <summary>A plain stand-in for the sign-in and leaderboard service: no score is ever reported.</summary>
	public static class Social
	{
		public static ILocalUser localUser { get; } = new LocalUser();
		public static ILeaderboard CreateLeaderboard() => new Leaderboard();
		public static void ShowLeaderboardUI() => Console.WriteLine("Leaderboard: no scores");

		class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback) => callback(true);
		}

		class Leaderboard : ILeaderboard
		{
			public string id { get; set; }
			public IScore[] scores { get; } = new IScore[0];
			public IScore localUserScore { get; } = new Score();
			public void LoadScores(Action<bool> callback) => callback(true);
		}

		class Score : IScore
		{
			public string formattedValue => "";
			public int rank => -1;
		}
	}

	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ILeaderboard
	{
		string id { get; set; }
		IScore[] scores { get; }
		IScore localUserScore { get; }
		void LoadScores(Action<bool> callback);
	}

	public interface IScore
	{
		string formattedValue { get; }
		int rank { get; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>The scene is built at the end of the frame.</summary>
		public static void LoadScene(string sceneName) => Engine.RequestLoad(sceneName);
		public static Scene GetActiveScene() => new Scene { name = Engine.SceneName };
	}
}
