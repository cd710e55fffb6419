// Stand-in for the rest of the Unity engine that the game's scripts call: values, time, input,
// prefs, assets, audio, cameras and the platform's services. Only the members the game uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	/// <summary>Rotations are carried along, not computed.</summary>
	public struct Quaternion
	{
		public static Quaternion identity
		{
			get { return new Quaternion(); }
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return Math.Clamp(value, min, max);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}

		/// <summary>The max is excluded.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("error: " + message);
		}
	}

	public static class Input
	{
		/// <summary>The device's tilt, which the host sets.</summary>
		public static Vector3 acceleration;
	}

	public static class Application
	{
		/// <summary>Stand-in only: set by Quit, read by the host.</summary>
		public static bool quitRequested;

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	/// <summary>The platform's leaderboard and achievements: their UI is a printed line.</summary>
	public static class Social
	{
		public static void ShowLeaderboardUI()
		{
			Console.WriteLine("(leaderboard UI)");
		}

		public static void ShowAchievementsUI()
		{
			Console.WriteLine("(achievements UI)");
		}
	}

	/// <summary>Kept in one file outside the repository, written at every change.</summary>
	public static class PlayerPrefs
	{
		/// <summary>Stand-in only: where the prefs are kept.</summary>
		public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".traffic-racer-prefs");
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs
		{
			get
			{
				return prefs ??= File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Prefs.TryGetValue(key, out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			return Prefs.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Prefs[key] = value.ToString(CultureInfo.InvariantCulture);
			Save();
		}

		public static void SetFloat(string key, float value)
		{
			Prefs[key] = value.ToString(CultureInfo.InvariantCulture);
			Save();
		}

		public static void DeleteAll()
		{
			Prefs.Clear();
			Save();
		}

		public static void Save()
		{
			File.WriteAllLines(path, Prefs.Select(p => p.Key + "\t" + p.Value));
		}
	}

	/// <summary>The assets that the host registers by name.</summary>
	public static class Resources
	{
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>Stand-in only: registers an asset under its name; a GameObject leaves the scene.</summary>
		public static void Add(Object asset)
		{
			assets[asset.name] = asset;
			if (asset is GameObject go)
			{
				Engine.Unlist(go);
			}
		}

		public static Object Load(string path)
		{
			return assets.TryGetValue(path, out Object asset) ? asset : null;
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Collider : Component
	{
	}

	public class Camera : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
