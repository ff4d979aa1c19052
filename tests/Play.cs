/*
 * Provides the base class for the example's tests. The static constructor registers the scenes
 * once, and each instance constructor clears shared static state so one test never sees another's
 * leftovers. The static helpers find scene objects by name and read their UI values. Tests run one
 * at a time because this state is static.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using CnControls;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine, empty saved values and no registered ships, then plays
/// the example's scenes through the engine stand-in.
/// </summary>
public abstract class Play
{
	static Play() => Scenes.Register();

	protected Play()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		CnInputManager.SetAxis("Horizontal", 0);
		CnInputManager.SetAxis("Vertical", 0);
		((IList)typeof(multiController).GetField("spaceships", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
		typeof(continueMusic).GetField("AudioBegin", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
	}

	protected static void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Engine.Frame();
	}

	/// <summary>
	/// FirstOrDefault gives null when no object has that name, which the tests use to check that an
	/// object was destroyed.
	/// </summary>
	protected static GameObject Find(string name) => Engine.Objects.FirstOrDefault(go => go.name == name);
	protected static T Get<T>(string name) => Find(name).GetComponent<T>();
	protected static string TextOf(string name) => Get<Text>(name).text;
	/// <summary>
	/// Reads the image's horizontal scale; the tests expect 1 for a full bar and 0 for an empty
	/// one.
	/// </summary>
	protected static float Bar(string name) => Get<Image>(name).rectTransform.localScale.x;
	protected static int Count(string name) => Engine.Objects.Count(go => go.name == name);
	protected static bool Shown(string canvas) => Find(canvas).activeInHierarchy && Get<Canvas>(canvas).enabled;

	protected static int Score() => Program.Score();

	protected static void Place(string name, float x, float z) => Find(name).transform.position = new Vector3(x, 0, z);
}
