// The start: plays Unity's part. It builds the scenes in code (Scenes), opens the Menu scene and
// reads one command a line until the end of input or until the game quits; a later run goes on
// where the last one stopped.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public static void Main () {
		run (Console.In, Console.Out);
	}

	public static void run (TextReader input, TextWriter output) {
		// Game code that formats or parses numbers with the current culture then uses a dot as
		// decimal mark, so printed values don't change with the host's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.output = output;
		Engine.build_scene = Scenes.build;
		// When no scene is loaded yet, index 1, the menu, is built and one frame runs before any
		// command is read.
		if (Application.loadedLevelName == null) {
			Engine.load (1);
			Engine.frame ();
		}
		string line;
		while (!Engine.quit && (line = input.ReadLine ()) != null) {
			string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w [0].StartsWith ("#")) continue;
			try {
				command (w, output);
			} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
				output.WriteLine ("usage: click <object> <method> [arg] | key <KeyCode> | slide <object> <value> | touch <x> <y> <phase> [finger] | hit <object> <tag> | enter <object> <tag> | wait <seconds> | show");
			}
		}
	}

	static float number (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	static GameObject target (string name, TextWriter output) {
		GameObject go = GameObject.Find (name);
		if (!go) output.WriteLine ("no active object " + name);
		return go;
	}

	static void command (string[] w, TextWriter output) {
		GameObject go;
		switch (w [0]) {
		case "click":
			if (!(go = target (w [1], output))) return;
			foreach (Component c in go.GetComponents<Component> ()) {
				// Takes the first public method of that name whose parameter count equals the
				// words after it, tried component by component: "click Main_Menu X 3" wants an X
				// with one parameter, and "3" is converted to that parameter's type.
				MethodInfo m = c.GetType ().GetMethods ().FirstOrDefault (x => x.Name == w [2] && x.GetParameters ().Length == w.Length - 3);
				if (m == null) continue;
				Engine.call (c, w [2], w.Skip (3).Select ((a, i) => Convert.ChangeType (a, m.GetParameters () [i].ParameterType, CultureInfo.InvariantCulture)).ToArray ());
				return;
			}
			output.WriteLine ("no method " + w [2] + " on " + w [1]);
			break;
		case "key":
			Engine.press (Enum.Parse<KeyCode> (w [1]));
			break;
		case "slide":
			if (go = target (w [1], output)) go.GetComponent<Slider> ().value = number (w [2]);
			break;
		case "touch":
			Engine.touch (new Touch { position = new Vector2 (number (w [1]), number (w [2])), phase = Enum.Parse<TouchPhase> (w [3]), fingerId = w.Length > 4 ? int.Parse (w [4]) : 0 });
			break;
		case "hit":
		case "enter":
			if (!(go = target (w [1], output))) return;
			// A throwaway object with the given name and tag and a box collider stands as the
			// other party; it is destroyed once every component of the target has had the message.
			GameObject other = new GameObject (w [2]) { tag = w [2] };
			Collider collider = other.AddComponent<BoxCollider> ();
			foreach (Component c in go.GetComponents<Component> ())
				if (w [0] == "hit") Engine.call (c, "OnCollisionEnter", new Collision (other));
				else Engine.call (c, "OnTriggerEnter", collider);
			UnityEngine.Object.DestroyImmediate (other);
			break;
		case "wait":
			// At 50 frames a second of waiting, "wait 1.5" runs 75 frames and "wait 0.02" runs 1;
			// the loop stops early if the game quits.
			for (int i = Mathf.RoundToInt (number (w [1]) * 50); i > 0 && !Engine.quit; i--) Engine.frame ();
			break;
		case "show":
			output.WriteLine ("scene " + Application.loadedLevelName);
			foreach (GameObject each in Engine.scene.Where (o => o.activeInHierarchy)) {
				Text text = each.GetComponent<Text> ();
				output.WriteLine ("  " + each.name + (text ? ": \"" + text.text + "\"" : ""));
			}
			foreach (var pref in Engine.prefs.OrderBy (p => p.Key)) output.WriteLine ("  pref " + pref.Key + " = " + pref.Value);
			break;
		default:
			throw new FormatException ();
		}
	}
}
