// The player's part, which Unity does: puts the scripts named on the command line on a scene's
// objects, wires their fields, starts them, plays the events read from standard input a frame each,
// and prints the state after each.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

class Play
{
	/// <summary>
	/// Every name met in an argument, a wired field or an event line gets one object here, and
	/// Frame prints all of them after each frame.
	/// </summary>
	static Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();
	static List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	static void Main(string[] args)
	{
		// Arguments are handled in order, so PlayerPrefs entries given as name=value are set
		// before any script's Start runs.
		foreach (string arg in args)
		{
			// The split stops at the first '=', so "a=b=c" stores key "a" with value "b=c".
			string[] pair = arg.Split('=', 2);
			if (pair.Length == 2)
			{
				// A value that parses as a whole number is stored as an int; for example
				// savedlevel=3 can then be read with GetInt but not with GetString.
				if (int.TryParse(pair[1], out int number))
					PlayerPrefs.SetInt(pair[0], number);
				else
					PlayerPrefs.SetString(pair[0], pair[1]);
				continue;
			}
			string[] parts = arg.Split(':');
			// Each remaining argument must read object:Type, with the type looked up in the
			// assembly named Program; an unknown type throws and ends the run.
			MonoBehaviour script = (MonoBehaviour)Named(parts[0]).AddComponent(Type.GetType(parts[1] + ", Program", true));
			// Each public GameObject or Transform field gets the object whose name equals the
			// field's name, so a field called truck is wired to the object "truck", made here if
			// new.
			foreach (FieldInfo field in script.GetType().GetFields())
			{
				if (field.FieldType == typeof(GameObject))
					field.SetValue(script, Named(field.Name));
				if (field.FieldType == typeof(Transform))
					field.SetValue(script, Named(field.Name).transform);
			}
			scripts.Add(script);
		}
		// Start is sent only once every script exists and is wired, and the first Frame prints the
		// state before any event.
		scripts.ForEach(script => Send(script, "Start", null));
		Frame("start");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// A line reads "object message [tag]", "object off" or "object turn x y z"; off and
			// turn act even on an inactive object.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			GameObject target = Named(words[0]);
			if (words[1] == "off")
				target.SetActive(false);
			else if (words[1] == "turn")
				target.transform.eulerAngles = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
			else if (target.activeSelf)
				scripts.FindAll(script => script.gameObject == target).ForEach(script => Send(script, words[1], words.Length > 2 ? words[2] : null));
			Frame(line);
		}
	}

	static GameObject Named(string name)
	{
		if (!scene.ContainsKey(name))
			scene[name] = new GameObject();
		return scene[name];
	}

	/// <summary>
	/// A method missing from the script is skipped without error.
	/// </summary>
	static void Send(MonoBehaviour script, string message, string tag)
	{
		MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null)
			method.Invoke(script, method.GetParameters().Select(parameter => parameter.ParameterType == typeof(Collider) ? new GameObject { tag = tag }.AddComponent(typeof(Collider)) : (object)new PointerEventData()).ToArray());
	}

	/// <summary>
	/// Each frame prints exactly three lines (the event, the saved values, the objects); the tests
	/// split output on that count.
	/// </summary>
	static void Frame(string line)
	{
		scripts.FindAll(script => script.gameObject.activeSelf).ForEach(script => Send(script, "Update", null));
		Console.WriteLine(line);
		Console.WriteLine("target=" + PlayerPrefs.GetString("target") + " arrow=" + PlayerPrefs.GetString("arrow") + " leveltoload=" + PlayerPrefs.GetString("leveltoload")
			+ " level=" + Application.loadedLevelName + " timeScale=" + Time.timeScale + " pause=" + AudioListener.pause);
		Console.WriteLine(string.Join(" ", scene.Select(pair => pair.Key + Flags(pair.Value))));
	}

	static string Flags(GameObject item)
	{
		List<string> flags = new List<string>();
		if (!item.activeSelf)
			flags.Add("off");
		if (item.rigidbody.isKinematic)
			flags.Add("kinematic");
		if (item.audio.loop)
			flags.Add("loop");
		Vector3 rotation = item.transform.eulerAngles;
		if (rotation.x != 0 || rotation.y != 0 || rotation.z != 0)
			flags.Add("rot=" + rotation.x + "," + rotation.y + "," + rotation.z);
		// An inactive, kinematic object prints as "car1(off,kinematic)"; one with no flags prints
		// as its bare name.
		return flags.Count == 0 ? "" : "(" + string.Join(",", flags) + ")";
	}
}
