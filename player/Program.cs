/*
 * Drives the game from standard input. It registers the scenes, loads scene 0, runs one second of
 * frames, then passes each line to Do until input ends or Engine.quit is set. Do splits a line
 * into a command word and one argument, steps fixed 0.02-second frames, sends scene objects the
 * messages the engine would send, or prints object state. Find picks a named active object and
 * prints a message when there is none.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: does the engine's part. It builds scene 0, runs frames and hands the player's typed
/// commands, one a line, to the scripts, until the input ends or the game quits.
/// </summary>
public static class Program {
	public static void Main () {
		Scenes.Register();
		Engine.LoadScene(0);
		// Runs 50 frames before the first typed command is read.
		Do("wait 1");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Do(line);
	}

	/// <summary>Runs one command: wait, tap, press, release, key, enter, exit, hit or show.</summary>
	public static void Do (string line) {
		// A count of 2 keeps everything after the first space as one argument, so names with
		// spaces work. An empty line gives an empty word, which the default case ignores.
		string[] words = line.Trim().Split(new char[] { ' ' }, 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0]) {
		case "wait":
			// Seconds are turned into 0.02-second frames, so "wait 1" runs 50 frames. The loop
			// stops early if the game quits, and an argument that is not a number makes
			// float.Parse throw.
			for (int frames = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / 0.02f); frames > 0 && !Engine.quit; frames--) Engine.Frame(0.02f);
			break;
		case "key":
			// The argument must name a KeyCode member exactly, or Enum.Parse throws.
			Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg));
			break;
		case "tap":
		case "press":
		case "release":
			GameObject button = Find(arg);
			if (button == null) return;
			BoxCollider box = button.GetComponent<BoxCollider>();
			// A missing or disabled BoxCollider means the button refuses input, as Resume and Menu
			// do until the pause menu opens. Otherwise press and release both send OnPress, with
			// true for press and false for release.
			if (box == null || !box.enabled) Console.WriteLine(arg + " takes no taps now");
			else if (words[0] == "tap") button.SendMessage("OnClick");
			else button.SendMessage("OnPress", words[0] == "press");
			break;
		case "enter":
		case "exit":
		case "hit":
			GameObject car = GameObject.FindGameObjectWithTag("car");
			// Several road sections hold objects of the same name, so the target is the one
			// nearest the car.
			GameObject other = Find(arg, car);
			if (car == null) Console.WriteLine("no car is racing");
			if (car == null || other == null) return;
			// A hit is a collision at the other object's position. Its normal points from there to
			// the car and its z velocity is the car's speed divided by 3.6. Enter and exit instead
			// pass the other object's Collider.
			if (words[0] == "hit") {
				Vector3 point = other.transform.position;
				car.SendMessage("OnCollisionEnter", new Collision { gameObject = other,
					relativeVelocity = new Vector3(0, 0, car.GetComponent<RCCCarControllerV2>().speed / 3.6f),
					contacts = new ContactPoint[] { new ContactPoint { point = point, normal = (car.transform.position - point).normalized } } });
			} else car.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider>());
			break;
		case "show":
			// With a name, the first match is printed even when it is inactive.
			if (arg != "") {
				GameObject go = Engine.Objects.Find(g => g.name == arg);
				if (go == null) Console.WriteLine("no object " + arg);
				else Console.WriteLine(arg + " position " + go.transform.position + " scale " + go.transform.localScale + (go.activeInHierarchy ? " active" : " inactive"));
				return;
			}
			// With no name, every active object's label text is printed with newlines escaped,
			// along with slider values to two decimals, sprite names and the playing animation.
			foreach (GameObject go in Engine.Objects) {
				if (!go.activeInHierarchy) continue;
				UILabel label = go.GetComponent<UILabel>();
				UISlider slider = go.GetComponent<UISlider>();
				UISprite sprite = go.GetComponent<UISprite>();
				Animation animation = go.GetComponent<Animation>();
				if (label != null) Console.WriteLine(go.name + ": \"" + label.text.Replace("\n", "\\n") + "\"");
				if (slider != null) Console.WriteLine(go.name + ": " + slider.sliderValue.ToString("0.00", CultureInfo.InvariantCulture));
				if (sprite != null) Console.WriteLine(go.name + ": " + sprite.spriteName);
				if (animation != null && !string.IsNullOrEmpty(animation.playing)) Console.WriteLine(go.name + " plays " + animation.playing);
			}
			break;
		default:
			if (words[0] != "") Console.WriteLine("unknown command " + words[0]);
			break;
		}
	}

	/// <summary>The active object of that name, the nearest to near where there is one.</summary>
	static GameObject Find (string name, GameObject near = null) {
		// With no near object the first active match is kept. Otherwise a later match replaces it
		// only when strictly closer, so ties keep the earlier one.
		GameObject found = null;
		foreach (GameObject go in Engine.Objects)
			if (go.name == name && go.activeInHierarchy && (found == null || near != null
				&& Vector3.Distance(go.transform.position, near.transform.position) < Vector3.Distance(found.transform.position, near.transform.position))) found = go;
		if (found == null) Console.WriteLine("no active object " + name);
		return found;
	}
}
