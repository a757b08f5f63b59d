// Does the scene's and the Unity player's part: builds the menu's scene with blank placeholder art,
// runs frames at a fixed step and turns typed commands into clicks, keys and text.
using System;
using System.Linq;
using UnityEngine;

public class player {
	public const float step = 1 / 32f;
	static readonly string[] countries = { "aus", "bel", "bra", "chi", "eng", "ger", "ire", "sco", "thi", "wal" };
	const string usage = "Commands: click X Y, esc, type TEXT, erase [N]";
	public main_menu menu;

	static Texture blank(string name) => new Texture { name = name, width = 128, height = 128 };

	public static player setup(int width = 1280, int height = 800) {
		Screen.width = width;
		Screen.height = height;
		main_menu menu = new GameObject("main_menu").AddComponent<main_menu>();
		foreach (var field in typeof(main_menu).GetFields()) {
			if (field.FieldType == typeof(Texture)) field.SetValue(menu, blank(field.Name));
			if (field.FieldType == typeof(GUIStyle)) field.SetValue(menu, new GUIStyle { name = field.Name });
			if (field.FieldType == typeof(AudioClip)) field.SetValue(menu, new AudioClip { name = field.Name });
		}
		menu.flags = countries.Select(blank).ToArray();
		menu.cam = new GameObject("cam");
		menu.load = new GameObject("load");
		menu.load.SetActive(false);
		new GameObject("alladscallings");
		Application.log.Clear();
		Application.loadedLevelName = null;
		menu.Start();
		return new player { menu = menu };
	}

	public void frame() {
		Time.deltaTime = step * Time.timeScale;
		menu.Update();
		GUI.drawn.Clear();
		menu.OnGUI();
		Input.key_down = KeyCode.None;
		Input.inputString = "";
		Input.click = null;
	}

	public void run(float seconds) {
		for (float time = 0; time < seconds; time += step) frame();
	}

	// One command is the input of one frame; then the slide-ins get 2 s to finish. False for an unknown command.
	public bool command(string line) {
		string[] words = line.Trim().Split(' ', 2);
		string[] numbers = words.Length > 1 ? words[1].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new string[0];
		if (words[0] == "click" && numbers.Length == 2 && float.TryParse(numbers[0], out float x) && float.TryParse(numbers[1], out float y))
			Input.click = new Vector3(x, y, 0);
		else if (words[0] == "esc") Input.key_down = KeyCode.Escape;
		else if (words[0] == "type" && words.Length > 1) Input.inputString = words[1];
		else if (words[0] == "erase") Input.inputString = new string('\b', numbers.Length > 0 && int.TryParse(numbers[0], out int count) ? count : 1);
		else return false;
		frame();
		run(2);
		return true;
	}

	// Prints the last frame's draws and what the engine was asked to do since the last print; true once the menu is done.
	public bool print() {
		foreach (var (what, rect) in GUI.drawn) Console.WriteLine($"{what} at {rect.x:0.##},{rect.y:0.##} {rect.width:0.##}x{rect.height:0.##}");
		foreach (string asked in Application.log) Console.WriteLine("engine: " + asked);
		bool done = Application.loadedLevelName != null || Application.log.Contains("quit");
		if (Application.loadedLevelName != null) Console.WriteLine("The " + Application.loadedLevelName + " scene is not part of this code.");
		Application.log.Clear();
		Console.WriteLine();
		return done;
	}

	public static void Main(string[] args) {
		player menu_player = args.Length == 2 ? setup(int.Parse(args[0]), int.Parse(args[1])) : setup();
		menu_player.run(2);
		menu_player.print();
		Console.WriteLine(usage);
		for (string line; (line = Console.ReadLine()) != null; ) {
			if (!menu_player.command(line)) Console.WriteLine(usage);
			else if (menu_player.print()) return;
		}
	}
}
