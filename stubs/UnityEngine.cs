// Stand-in for the Unity engine (UnityEngine), which can't run here: only the members the game's
// scripts call, and the few the example and tests use to act as the engine and the player.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public string name;
		bool active = true;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
		}

		public bool activeSelf { get { return active; } }
		// There is no hierarchy here, so an object is active in it when it is active itself.
		public bool activeInHierarchy { get { return active; } }

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls methodName, public or not, on each component that has it, handing it value where it
		/// takes one.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}
	}

	public static class GUI {
		public static Color color = new Color(1, 1, 1);
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public enum KeyCode {
		Escape,
	}

	public static class Input {
		// The keys the engine's part pressed for this frame; it clears them when the frame ends.
		public static readonly List<KeyCode> keysDown = new List<KeyCode>();

		public static bool GetKeyDown(KeyCode key) {
			return keysDown.Contains(key);
		}
	}

	public static class Application {
		public static string lastURL;

		// There is no browser here: the URL is printed and kept.
		public static void OpenURL(string url) {
			lastURL = url;
			Console.WriteLine("open " + url);
		}

		public static void Quit() {
			Environment.Exit(0);
		}
	}

	// There is no sound device here: Play only marks the source as playing.
	public class AudioSource : Component {
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}
	}

	// No art here: a blank placeholder.
	public class Sprite {
	}

	/// <summary>
	/// Kept in one plain text file, a key and its value a line, in the folder the program runs in;
	/// written on every set, so progress survives a restart.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, string>();
					if (File.Exists(file)) {
						foreach (string line in File.ReadAllLines(file)) {
							string[] pair = line.Split('\t');
							prefs[pair[0]] = pair[1];
						}
					}
				}
				return prefs;
			}
		}

		public static int GetInt(string key) {
			string value;
			return Prefs.TryGetValue(key, out value) ? int.Parse(value) : 0;
		}

		public static string GetString(string key) {
			string value;
			return Prefs.TryGetValue(key, out value) ? value : "";
		}

		public static void SetInt(string key, int value) {
			SetString(key, value.ToString());
		}

		public static void SetString(string key, string value) {
			Prefs[key] = value;
			Save();
		}

		public static void DeleteAll() {
			Prefs.Clear();
			Save();
		}

		static void Save() {
			File.WriteAllLines(file, Prefs.Select(pair => pair.Key + "\t" + pair.Value));
		}
	}
}
