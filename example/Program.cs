using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CnControls;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The example host: it does the engine's part for the scripts in src/. It loads the named scene,
/// hands each of the player's taps to the public method a button names, runs frames of the engine
/// stand-in and prints what the player would see after each step.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Scenes.Register();
		int first = 0;
		for (; first < args.Length && args[first].Contains('='); first++)
		{
			string[] saved = args[first].Split('=');
			PlayerPrefs.SetInt(saved[0], int.Parse(saved[1]));
		}
		if (first == args.Length)
		{
			Console.Error.WriteLine("usage: [key=N ...] Shop|Game|Multi [Object.method | Object.method=text | seconds | axis=H,V ...]");
			return 2;
		}
		SceneManager.LoadScene(args[first]);
		Engine.Frame();
		Print(args[first]);
		foreach (string step in args.Skip(first + 1))
		{
			if (step.StartsWith("axis="))
			{
				string[] axis = step.Substring(5).Split(',');
				CnInputManager.SetAxis("Horizontal", float.Parse(axis[0], CultureInfo.InvariantCulture));
				CnInputManager.SetAxis("Vertical", float.Parse(axis[1], CultureInfo.InvariantCulture));
			}
			else if (float.TryParse(step, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				Engine.Run(seconds);
			else if (Tap(step))
				Engine.Frame();
			else
				return 2;
			Print(step);
		}
		return 0;
	}

	/// <summary>A button's click: "Object.method", or "Object.method=text" for a string argument.</summary>
	static bool Tap(string step)
	{
		int dot = step.IndexOf('.'), equals = step.IndexOf('=');
		string method = equals < 0 ? step.Substring(dot + 1) : step.Substring(dot + 1, equals - dot - 1);
		object[] arguments = equals < 0 ? new object[0] : new object[] { step.Substring(equals + 1) };
		GameObject target = dot < 0 ? null : Engine.Objects.FirstOrDefault(go => go.name == step.Substring(0, dot));
		foreach (MonoBehaviour script in target?.GetComponents<MonoBehaviour>() ?? new MonoBehaviour[0])
		{
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance);
			if (m != null && m.GetParameters().Length == arguments.Length)
			{
				m.Invoke(script, arguments);
				return true;
			}
		}
		Console.Error.WriteLine("no button for " + step);
		return false;
	}

	static void Print(string step)
	{
		Console.WriteLine($"== {step}: {SceneManager.GetActiveScene().name}, {Time.time:0.00} s");
		foreach (GameObject go in Engine.Objects.Where(go => go.activeInHierarchy && go.GetComponent<Canvas>()?.enabled == true))
			Console.WriteLine($"  {go.name}: " + string.Join(", ", Inside(go.transform).Select(Show).Where(shown => shown != null)));
		IEnumerable<GameObject> seen = Engine.Objects.Where(go => go.activeInHierarchy && go.GetComponent<MeshRenderer>()?.material.color.a > 0);
		Console.WriteLine("  in view: " + string.Join(", ", seen.Select(go => go.name + " " + go.transform.position)));
		Console.WriteLine($"  score {Score()}, coins {PlayerPrefs.GetInt("coin")}");
	}

	/// <summary>The score the scene's controller keeps, single-player or multiplayer.</summary>
	public static int Score()
	{
		GameObject controller = GameObject.FindWithTag("GameController");
		return controller == null ? 0 : controller.GetComponent<GameController>()?.score ?? controller.GetComponent<gameControllerMulti>().score;
	}

	static IEnumerable<GameObject> Inside(Transform parent)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			yield return parent.GetChild(i).gameObject;
			foreach (GameObject go in Inside(parent.GetChild(i)))
				yield return go;
		}
	}

	/// <summary>An enabled text, an interactable button, a bar's fill or an active panel.</summary>
	static string Show(GameObject go)
	{
		if (!go.activeInHierarchy)
			return null;
		Text text = go.GetComponent<Text>();
		Button button = go.GetComponent<Button>();
		Image bar = go.GetComponent<Image>();
		if (text != null)
			return text.enabled ? $"{go.name} \"{text.text}\"" : null;
		if (button != null)
			return button.interactable ? $"[{go.name}]" : null;
		if (bar != null)
			return $"{go.name} {bar.rectTransform.localScale.x * 100:0}%";
		return $"({go.name})";
	}
}
