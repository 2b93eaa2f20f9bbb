using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: opens MenuPage and runs one command a line from standard input, printing each scene
/// that loads. tap NAME, wait SECONDS, load SCENE, status FIELD VALUE, show NAME, labels, prefs.
/// </summary>
public static class Program {
	static string shownScene;

	public static void Main () {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
				ShowScene();
			}
		}
	}

	public static void Start () {
		Scenes.Register();
		Engine.Load("MenuPage");
		ShowScene();
	}

	public static void Run (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string argument = string.Join(" ", words.Skip(1));
		switch (words[0])
		{
		case "tap":
			Engine.Tap(ScreenPoint(Find(argument)));
			ShowScene();
			break;
		case "wait":
			for (int i = (int)Math.Round(Number(argument) / Time.deltaTime); i > 0; i--)
			{
				Engine.Frame();
				ShowScene();
			}
			break;
		case "load":
			Engine.Load(argument);
			ShowScene();
			break;
		case "status":
			string[] pair = argument.Split(' ');
			var field = typeof(Status).GetField(pair[0]) ?? throw new ArgumentException("no Status field " + pair[0]);
			field.SetValue(null, int.Parse(pair.Last(), CultureInfo.InvariantCulture));
			break;
		case "show":
			GameObject o = Find(argument);
			GUITexture texture = o.guiTexture;
			Console.WriteLine(argument + ": active " + o.activeInHierarchy + ", position " + o.transform.position
				+ (texture == null ? "" : ", enabled " + texture.enabled + ", texture " + (texture.texture ? texture.texture.name : "none") + ", alpha " + texture.color.a));
			break;
		case "labels":
			foreach (var label in GUI.labels)
				Console.WriteLine("label \"" + label.Value + "\" at " + label.Key.x + ", " + label.Key.y);
			break;
		case "prefs":
			foreach (var pref in PlayerPrefs.values)
				Console.WriteLine(pref.Key + " = " + pref.Value);
			break;
		default:
			throw new ArgumentException("unknown command " + words[0]);
		}
	}

	// The object of that name in the scene, active or not.
	public static GameObject Find (string name) {
		return Engine.objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object named " + name);
	}

	// The centre of the object's GUITexture rect, or of its collider as the main camera sees it.
	static Vector3 ScreenPoint (GameObject o) {
		if (o.guiTexture)
		{
			Rect r = o.guiTexture.GetScreenRect();
			return new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		}
		if (!o.GetComponent<BoxCollider>()) throw new ArgumentException(o.name + " has nothing to tap");
		return Camera.main.WorldToScreenPoint(o.transform.position);
	}

	static float Number (string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void ShowScene () {
		if (Engine.scene == shownScene) return;
		shownScene = Engine.scene;
		Console.WriteLine("scene: " + shownScene);
	}
}
