// Stand-in for the Unity engine's platform side (not Unity): time at the fixed step, keys and
// pointer that the host gives, the screen, the log and opened addresses printed, level loads through
// the host, and PlayerPrefs ints kept in a small file in the working folder, so saved flags outlive
// a run as on a phone. Also the Inspector attributes and WaitForSeconds.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime => Engine.Step;
		public static float time => (float)Engine.time;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		/// <summary>Set by the host while it drags.</summary>
		public static Vector3 mousePosition;

		public static bool GetKeyUp(KeyCode key) => Engine.released.Contains(key);
	}

	public enum ScreenOrientation { Landscape, LandscapeLeft }

	public static class Screen
	{
		public static ScreenOrientation orientation;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.level = name;

		public static void OpenURL(string url) => Console.WriteLine("open " + url);

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.Quit = true;
		}
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		public static int GetInt(string key)
		{
			if (!File.Exists(file)) return 0;
			var line = File.ReadAllLines(file).LastOrDefault(l => l.StartsWith(key + "="));
			return line == null ? 0 : int.Parse(line.Substring(key.Length + 1));
		}

		public static void SetInt(string key, int value)
		{
			var lines = File.Exists(file) ? File.ReadAllLines(file).Where(l => !l.StartsWith(key + "=")) : new string[0];
			File.WriteAllLines(file, lines.Append(key + "=" + value));
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class SerializeField : Attribute { }

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height) { }
	}
}
