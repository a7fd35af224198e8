// Stand-in for the Unity engine, not Unity itself: time, input, saved values, levels, screen,
// random numbers and the immediate-mode GUI, which records what it draws instead of drawing it.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame time times timeScale, set by each frame step.</summary>
		public static float deltaTime;
		public static float timeScale = 1;
		/// <summary>Game time since the start: the sum of deltaTime.</summary>
		public static float time;
	}

	public static class Input
	{
		/// <summary>The device tilt, which the host sets.</summary>
		public static Vector3 acceleration;
		static readonly Dictionary<string, int> heldSince = new Dictionary<string, int>();

		/// <summary>Holds the key from the next frame on, until Release.</summary>
		public static void Hold(string key)
		{
			if (!heldSince.ContainsKey(key))
				heldSince[key] = Engine.frame + 1;
		}

		public static void Release()
		{
			heldSince.Clear();
		}

		public static bool GetKey(string name)
		{
			return heldSince.ContainsKey(name);
		}

		/// <summary>True only on the first frame that the key is held.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			int since;
			return heldSince.TryGetValue(key.ToString().ToLowerInvariant(), out since) && since == Engine.frame;
		}
	}

	/// <summary>Saved values, kept in memory.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

		public static int GetInt(string key)
		{
			object value;
			return saved.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			object value;
			return saved.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}

		public static void SetString(string key, string value)
		{
			saved[key] = value;
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}

	public static class Application
	{
		/// <summary>The last level loaded; there are no scene files, so the new scene starts empty.</summary>
		public static string loadedLevelName;

		/// <summary>Records the level and ends the current scene at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
			Engine.Record("level", null, name);
		}

		public static void Quit()
		{
			Engine.Record("quit", null, null);
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Random
	{
		static System.Random numbers = new System.Random();

		public static float value
		{
			get { return (float)numbers.NextDouble(); }
		}

		public static void InitState(int seed)
		{
			numbers = new System.Random(seed);
		}
	}

	/// <summary>Records each label, button and texture with GUI.color; a button is true while the host presses it, by its text alone or as text@x,y.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static GUISkin skin;
		public static Color color = Color.white;

		static void Draw(string kind, Rect rect, string text)
		{
			Engine.drawn.Add(new Drawn { kind = kind, text = text, rect = rect, color = color });
		}

		public static void Label(Rect position, string text)
		{
			Draw("label", position, text);
		}

		public static bool Button(Rect position, string text)
		{
			Draw("button", position, text);
			return text == Engine.pressed || text + "@" + string.Format(CultureInfo.InvariantCulture, "{0:0.##},{1:0.##}", position.x, position.y) == Engine.pressed;
		}

		public static bool Button(Rect position, Texture image)
		{
			return Button(position, image.name);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, image.name);
		}

		public static bool RepeatButton(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, image.name);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("texture", position, image.name);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			Draw("texture", position, image.name);
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect)
		{
		}

		public static void EndArea()
		{
		}
	}
}
