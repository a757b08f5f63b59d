// A plain stand-in for the Unity engine, which cannot run on these machines and which no registry
// serves. It holds only the members that the menu and the player call. Nothing is rendered or heard:
// each draw is recorded in GUI.drawn, and what the engine is asked to do in Application.log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;
}

public class Texture : Object {
	public int width, height;
}

public class AudioClip : Object {
}

public class GUIStyle {
	public string name;
}

public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

public class GameObject : Object {
	static readonly List<GameObject> scene = new List<GameObject>();
	readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
	public bool activeSelf { get; private set; } = true;

	public GameObject(string name) { this.name = name; scene.Add(this); }

	// Like the engine, finds only an active object; the newest one wins when names repeat.
	public static GameObject Find(string name) => scene.LastOrDefault(g => g.name == name && g.activeSelf);

	public T AddComponent<T>() where T : MonoBehaviour, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public void SetActive(bool value) {
		activeSelf = value;
		Application.log.Add(name + (value ? " set active" : " set inactive"));
	}

	public void BroadcastMessage(string methodName, SendMessageOptions options) {
		int receivers = 0;
		foreach (MonoBehaviour component in components) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null) { method.Invoke(component, null); receivers++; }
		}
		Application.log.Add("broadcast " + methodName + " to " + name + (receivers == 0 ? ", no receiver" : ""));
		if (receivers == 0 && options == SendMessageOptions.RequireReceiver) Application.log.Add("error: " + methodName + " has no receiver");
	}
}

public class MonoBehaviour : Object {
	public GameObject gameObject { get; internal set; }
	public AudioSource audio { get; } = new AudioSource();
}

public class AudioSource {
	public bool loop;
	public AudioClip clip;
	public bool isPlaying { get; private set; }

	public void Play() { isPlaying = true; Application.log.Add("play " + clip?.name + (loop ? " looped" : "")); }
	public void Stop() { isPlaying = false; Application.log.Add("stop " + clip?.name); }
	public void PlayOneShot(AudioClip one_shot) { Application.log.Add("one-shot " + one_shot?.name); }
}

public static class Time {
	public static float deltaTime, timeScale = 1;
}

public static class Screen {
	public static int width = 1280, height = 800;
}

public enum KeyCode { None, Escape }

// The host sets the frame's input here and clears it after the frame.
public static class Input {
	public static KeyCode key_down;
	public static string inputString = "";
	public static Vector3? click;

	public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == key_down;
}

public static class Mathf {
	public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Quaternion {
	public static Quaternion identity => new Quaternion();
}

// Only translation and scale: the menu never rotates.
public struct Matrix4x4 {
	public float m00, m11, m03, m13;
	public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) =>
		new Matrix4x4 { m00 = scale.x, m11 = scale.y, m03 = position.x, m13 = position.y };
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
}

// Values are kept as key=value lines in the file at path, written on every change.
public static class PlayerPrefs {
	public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
	static string loaded_path;
	static Dictionary<string, string> prefs;

	static Dictionary<string, string> all() {
		if (loaded_path == path) return prefs;
		prefs = new Dictionary<string, string>();
		if (File.Exists(path))
			foreach (string[] pair in File.ReadAllLines(path).Select(line => line.Split('=', 2)).Where(pair => pair.Length == 2))
				prefs[pair[0]] = pair[1];
		loaded_path = path;
		return prefs;
	}

	public static int GetInt(string key) => all().TryGetValue(key, out string value) && int.TryParse(value, out int number) ? number : 0;
	public static string GetString(string key) => all().TryGetValue(key, out string value) ? value : "";
	public static void SetInt(string key, int value) => SetString(key, value.ToString());
	public static void SetString(string key, string value) {
		all()[key] = value;
		File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
	}
}

public static class Application {
	// What the engine was asked to do, in order; the host reads and clears it.
	public static readonly List<string> log = new List<string>();
	public static string loadedLevelName;

	public static void LoadLevel(string name) { loadedLevelName = name; log.Add("load level " + name); }
	public static void Quit() { log.Add("quit"); }
}

// Draws are recorded with their rects in screen pixels; a button takes the frame's click when it lies inside.
public static class GUI {
	public static Matrix4x4 matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1));
	public static readonly List<(string what, Rect rect)> drawn = new List<(string what, Rect rect)>();
	static readonly Stack<Vector3> groups = new Stack<Vector3>();

	static Vector3 origin => groups.Count > 0 ? groups.Peek() : new Vector3(0, 0, 0);

	static Rect draw(string what, Rect position) {
		Rect screen = new Rect(matrix.m03 + (origin.x + position.x) * matrix.m00, matrix.m13 + (origin.y + position.y) * matrix.m11,
			position.width * matrix.m00, position.height * matrix.m11);
		drawn.Add((what, screen));
		return screen;
	}

	public static void BeginGroup(Rect position) { groups.Push(new Vector3(origin.x + position.x, origin.y + position.y, 0)); }
	public static void EndGroup() { groups.Pop(); }

	public static void DrawTexture(Rect position, Texture image) { draw("texture " + image?.name, position); }
	public static void Label(Rect position, string text, GUIStyle style) { draw("label " + style?.name + " \"" + text + "\"", position); }

	public static bool Button(Rect position, string text, GUIStyle style) {
		Rect screen = draw("button " + style?.name + (text == "" ? "" : " \"" + text + "\""), position);
		if (Input.click is Vector3 point && screen.Contains(point)) { Input.click = null; return true; }
		return false;
	}

	public static string TextField(Rect position, string text, GUIStyle style) {
		foreach (char typed in Input.inputString)
			text = typed != '\b' ? text + typed : text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
		draw("textfield " + style?.name + " \"" + text + "\"", position);
		return text;
	}
}

}
