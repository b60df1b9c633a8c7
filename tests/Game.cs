using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;

/// <summary>
/// Runs the example with typed commands in a load context of its own, so that each run starts as a
/// new process would: fresh statics, empty PlayerPrefs.
/// </summary>
public class Game : AssemblyLoadContext {
	readonly Assembly stubs;

	public Game () {
		stubs = LoadFromAssemblyName (new AssemblyName ("Stubs"));
	}

	protected override Assembly Load (AssemblyName name) {
		string path = Path.Combine (AppContext.BaseDirectory, name.Name + ".dll");
		return name.Name is "Stubs" or "Game" or "AdClient" or "Example" ? LoadFromAssemblyPath (path) : null;
	}

	/// <summary>Sets a static field of a stand-in, such as Billing.paid; for tests alone.</summary>
	public Game set (string type, string field, object value) {
		FieldInfo f = stubs.GetType (type).GetField (field, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
		f.SetValue (null, f.FieldType.IsEnum ? Enum.Parse (f.FieldType, (string)value) : value);
		return this;
	}

	/// <summary>Stores a PlayerPrefs value before the run, as an earlier session would have.</summary>
	public Game pref (string key, object value) {
		((IDictionary)stubs.GetType ("UnityEngine.PlayerPrefs").GetField ("values", BindingFlags.Static | BindingFlags.NonPublic).GetValue (null)) [key] = value;
		return this;
	}

	public string run (string commands) {
		StringWriter output = new StringWriter ();
		LoadFromAssemblyName (new AssemblyName ("Example")).GetType ("Program").GetMethod ("run")
			.Invoke (null, new object[] { new StringReader (commands), output });
		return output.ToString ();
	}

	public static string play (string commands) { return new Game ().run (commands); }

	/// <summary>An object of the scene, active or not, after a run.</summary>
	public dynamic find (string name) {
		foreach (dynamic o in (IEnumerable)stubs.GetType ("UnityEngine.Engine").GetProperty ("scene").GetValue (null))
			if (o.name == name) return o;
		return null;
	}

	/// <summary>The component of that type on the named object.</summary>
	public dynamic component (string name, string type) {
		object o = find (name);
		foreach (object c in (IEnumerable)o.GetType ().GetField ("components", BindingFlags.Instance | BindingFlags.NonPublic).GetValue (o))
			if (c.GetType ().Name == type) return c;
		return null;
	}
}
