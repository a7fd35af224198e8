// The host example: it does Unity's part over the Unity stand-in under stubs/, and no more. It reads
// commands, one a line (# starts a comment), builds the objects of a scene and attaches the game's
// scripts to them, steps frames, presses GUI buttons, delivers triggers and prints what happens.
// It holds no game logic and no scene of the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Every line Execute writes goes here, both its own messages and the new engine happenings.
	/// </summary>
	readonly TextWriter output;
	/// <summary>
	/// Objects kept out of the scene, from the prefab command or made by Placeholder; Find searches
	/// them after the scene objects.
	/// </summary>
	readonly List<GameObject> prefabs = new List<GameObject>();
	/// <summary>
	/// How many entries of Engine.log have been written so far, so each command prints only the
	/// happenings it caused.
	/// </summary>
	int printed;

	public static void Main()
	{
		new Host(Console.Out).Run(Console.In);
	}

	public Host(TextWriter output)
	{
		this.output = output;
		// Set so that float.Parse, int.Parse and Convert.ChangeType read "0.5" the same way
		// whatever the machine's culture.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
	}

	public void Run(TextReader input)
	{
		string line;
		while ((line = input.ReadLine()) != null)
			Execute(line);
	}

	public void Execute(string line)
	{
		// Text after the first # is dropped before splitting, so "run 3 # wait" runs three frames.
		string command = line.Split('#')[0].Trim();
		string[] w = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		try
		{
			// The command word is cut from the trimmed text, so rest keeps the arguments' own
			// spacing, which quoted field values and button texts need.
			Execute(w, command.Substring(w[0].Length).Trim());
		}
		catch (Exception e)
		{
			output.WriteLine("cannot " + command + ": " + e.Message);
		}
		// Happenings recorded before an exception are printed too, after the "cannot" line.
		foreach (Happening h in Engine.log.Skip(printed))
			output.WriteLine(h);
		printed = Engine.log.Count;
	}

	void Execute(string[] w, string rest)
	{
		switch (w[0])
		{
			// Four forms: "obj N", "obj N TAG", "obj N X Y Z" and "obj N TAG X Y Z"; with four
			// words the third is ignored.
			case "obj":
				GameObject go = new GameObject(w[1]);
				if (w.Length == 3 || w.Length == 6)
					go.tag = w[2];
				if (w.Length >= 5)
					go.transform.position = Vector(w, w.Length - 3);
				break;
			case "prefab":
				prefabs.Add(Engine.Prefab(w[1], w.Length > 2 ? w[2] : "Untagged"));
				break;
			case "add":
				Add(Find(w[1]), w[2], rest);
				break;
			case "run":
				Frames(int.Parse(w[1]));
				break;
			case "press":
				// A trailing number is the frame count: "press Play 3" holds "Play" for three
				// frames, while "press" alone holds the empty text for one frame.
				Match count = Regex.Match(rest, @"^(.*\S)\s+(\d+)$");
				Engine.pressed = count.Success ? count.Groups[1].Value : rest;
				Frames(count.Success ? int.Parse(count.Groups[2].Value) : 1);
				Engine.pressed = null;
				break;
			case "key":
				if (w.Length > 1)
					Input.Hold(w[1]);
				else
					Input.Release();
				break;
			case "tilt":
				Input.acceleration = Vector(w, 1);
				break;
			case "enter":
			case "stay":
				// The other party is a fresh object made outside the scene, named and tagged w[2],
				// and its collider is added on first use.
				Engine.Call(Find(w[1]), w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerStay", Engine.Prefab(w[2], w[2]).transform.collider);
				break;
			case "tap":
				Engine.Call(Find(w[1]), "OnMouseDown");
				break;
			case "pref":
				// Only the first = splits, so a value may hold more. Integer values are saved as
				// ints and all others as strings. With no = at all, pair[1] throws and the command
				// is reported as failed.
				string[] pair = rest.Split(new[] { '=' }, 2);
				int number;
				if (int.TryParse(pair[1], out number))
					PlayerPrefs.SetInt(pair[0], number);
				else
					PlayerPrefs.SetString(pair[0], pair[1]);
				break;
			case "prefs":
				foreach (KeyValuePair<string, object> saved in PlayerPrefs.saved)
					output.WriteLine(saved.Key + "=" + saved.Value);
				break;
			case "gui":
				foreach (Drawn d in Engine.drawn)
					output.WriteLine(d);
				break;
			case "off":
				Find(w[1]).SetActiveRecursively(false);
				break;
			case "show":
				Show(Find(w[1]));
				break;
			default:
				output.WriteLine("unknown command " + w[0]);
				break;
		}
	}

	/// <summary>
	/// Reads three floats starting at w[from]: "obj a 1 2 3" gives (1, 2, 3) from index 2.
	/// </summary>
	static Vector3 Vector(string[] w, int from)
	{
		return new Vector3(float.Parse(w[from]), float.Parse(w[from + 1]), float.Parse(w[from + 2]));
	}

	/// <summary>
	/// Each frame lasts 1/60 s before Time.timeScale scales it, so "run 60" advances game time by
	/// one second at scale 1.
	/// </summary>
	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Engine.Step(1 / 60f);
	}

	GameObject Find(string name)
	{
		// Scene objects are searched before prefabs, and among objects with the same name the
		// first wins.
		GameObject found = Engine.objects.FirstOrDefault(o => o.name == name) ?? prefabs.FirstOrDefault(o => o.name == name);
		if (found == null)
			throw new ArgumentException("no object named " + name);
		return found;
	}

	/// <summary>
	/// Attaches the script and sets its public fields as Unity's inspector would: text left unset is
	/// empty, and art, sound and prefab fields left unset get a blank placeholder named after the field.
	/// </summary>
	void Add(GameObject go, string className, string rest)
	{
		Type type = typeof(vidasYpuntos).Assembly.GetType(className) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + className);
		if (type == null)
			throw new ArgumentException("no script named " + className);
		Component script = go.AddComponent(type);
		// Values are name=word or name="text with spaces". A name given twice makes ToDictionary
		// throw, and the command fails.
		Dictionary<string, string> given = Regex.Matches(rest, "(\\w+)=(\"[^\"]*\"|\\S+)").Cast<Match>()
			.ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value.Trim('"'));
		// Only fields declared by the script's own class are set; public fields it inherits are
		// left alone.
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			string value;
			if (given.TryGetValue(field.Name, out value))
				field.SetValue(script, Value(field.FieldType, value));
			else if (field.GetValue(script) == null)
				field.SetValue(script, field.FieldType == typeof(string) ? "" : Placeholder(field.FieldType, field.Name));
		}
	}

	object Value(Type type, string value)
	{
		// "@name" names another object; a Transform field gets that object's transform and any
		// other field gets the object itself.
		if (value.StartsWith("@"))
		{
			GameObject other = Find(value.Substring(1));
			return type == typeof(Transform) ? (object)other.transform : other;
		}
		// Texture, AudioClip and GameObject fields get a new placeholder named after the value,
		// and every other type is converted, such as "true" to bool or "100" to int.
		return Placeholder(type, value) ?? Convert.ChangeType(value, type);
	}

	object Placeholder(Type type, string name)
	{
		if (type == typeof(Texture))
			return new Texture { name = name };
		if (type == typeof(AudioClip))
			return new AudioClip { name = name };
		if (type != typeof(GameObject))
			return null;
		// Kept in prefabs so that Find can reach the placeholder by name in later commands.
		GameObject prefab = Engine.Prefab(name, "Untagged");
		prefabs.Add(prefab);
		return prefab;
	}

	void Show(GameObject go)
	{
		output.WriteLine(go.name + " tag=" + go.tag + " active=" + go.activeSelf + " position=" + go.transform.position + " rotation=" + go.transform.rotation.eulerAngles + " localScale=" + go.transform.localScale);
		// Each listed component shows only the public fields that its own class declares, as Add
		// sets them.
		foreach (Component c in go.components.Where(c => !(c is Transform)))
			output.WriteLine("  " + c.GetType().Name + ": " + string.Join(" ", c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(f => f.Name + "=" + f.GetValue(c))));
	}
}
