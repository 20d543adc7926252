using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as a new run of the player program: the statics of the scripts and the
/// stand-ins back at their first values, its own working folder for the saved prefs, scene 1 built
/// by the player's scene builder and its first second run. Commands go through Program.Do.
/// </summary>
public abstract class Play : IDisposable {
	readonly TextWriter console = Console.Out;
	StringWriter output = new StringWriter();

	protected Play () {
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory("race").FullName);
		Console.SetOut(output);
		Restart();
	}

	public void Dispose () { Console.SetOut(console); }

	static Dictionary<FieldInfo, object> first;

	/// <summary>A new run: every static back at its first value; what the last run saved stays in the working folder.</summary>
	protected void Restart (int scene = 1) {
		if (first == null) {
			first = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(GameManager).Assembly.GetTypes()) {
				if (type.IsGenericTypeDefinition) continue;
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!field.IsLiteral && !field.IsInitOnly) first[field] = Copy(field.GetValue(null));
			}
		}
		foreach (KeyValuePair<FieldInfo, object> field in first) field.Key.SetValue(null, Copy(field.Value));
		Scenes.Register();
		Engine.LoadScene(scene);
		if (scene == 1) Do("wait 1");
	}

	/// <summary>A copy that later changes to the value don't reach: collections and plain objects are copied.</summary>
	static object Copy (object value) {
		if (value is System.Random) return new System.Random(1);
		if (value is Array) return ((Array)value).Clone();
		if (value == null || value is string || value is Delegate || value is UnityEngine.Object || value.GetType().IsValueType) return value;
		if (value is IEnumerable) return Activator.CreateInstance(value.GetType(), value);
		return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
	}

	/// <summary>Runs the commands and gives what they printed.</summary>
	protected string Do (params string[] lines) {
		output.GetStringBuilder().Clear();
		foreach (string line in lines) Program.Do(line);
		return output.ToString();
	}

	protected static GameObject Get (string name) { return Engine.Objects.Find(g => g.name == name); }
	protected static bool Shown (string name) { return Get(name).activeInHierarchy; }
	protected static string Text (string name) { return Get(name).GetComponent<UILabel>().text; }
	protected static float Bar (string name) { return Get(name).GetComponent<UISlider>().sliderValue; }

	/// <summary>From the title to a race with the car in view: Play, the house ad closed, Key and its countdown.</summary>
	protected void Race () { Do("tap Play", "wait 1", "tap Close", "tap Key", "wait 2.5"); }
}
