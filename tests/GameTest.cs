using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share statics and saved values, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, empty saved values and the scripts' statics as they are
/// when the game starts, then drives the scripts through the host's own commands.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly Host host = new Host(TextWriter.Null);

	protected GameTest()
	{
		Engine.Reset();
		foreach (Type type in typeof(vidasYpuntos).Assembly.GetTypes())
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			if (type.TypeInitializer != null)
				type.TypeInitializer.Invoke(null, null);
		}
	}

	/// <summary>No script may throw along the way: Unity would log it and go on, which hides a broken job.</summary>
	public void Dispose()
	{
		Assert.DoesNotContain(Log, l => l.StartsWith("error"));
	}

	protected void Run(string commands)
	{
		host.Run(new StringReader(commands));
	}

	protected static GameObject Obj(string name)
	{
		return Engine.objects.First(o => o.name == name);
	}

	protected static T Script<T>(string name) where T : Component
	{
		return (T)Obj(name).GetComponent(typeof(T));
	}

	protected static List<string> Log
	{
		get { return Engine.log.Select(h => h.ToString()).ToList(); }
	}

	protected static int Count(string happening)
	{
		return Log.Count(l => l == happening);
	}

	protected static List<string> Texts
	{
		get { return Engine.drawn.Select(d => d.text).ToList(); }
	}

	protected static Drawn Drawn(string text)
	{
		return Engine.drawn.First(d => d.text == text);
	}
}
