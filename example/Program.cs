// The engine's part, and no more: builds a scene as its scene file would, runs Start, Update and OnGUI
// as the engine does, and turns typed lines into the buttons' calls.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	// The objects active when the menu scene loads: the main menu and the first car and level page.
	static readonly string[] startActive = { "Main_menu", "playergreen", "pbgreen", "nbgreen", "select1", "lv5", "pblv5", "nblv5" };

	static void Main(string[] args) {
		if (args.Length > 0 && args[0] == "level") {
			RunLevel();
		} else {
			RunMenu();
		}
	}

	public static GameObject MenuScene() {
		GameObject scene = new GameObject("menu");
		main_menu menu = scene.AddComponent<main_menu>();
		scene.AddComponent<AudioSource>();
		foreach (FieldInfo field in typeof(main_menu).GetFields().Where(f => f.FieldType == typeof(GameObject))) {
			GameObject panel = new GameObject(field.Name);
			panel.SetActive(startActive.Contains(field.Name));
			field.SetValue(menu, panel);
		}
		menu.Totalscore = new GameObject("Totalscore").AddComponent<Text>();
		menu.sound_btn.AddComponent<Image>();
		menu.sound_img = new Sprite[] { new Sprite(), new Sprite() };
		return scene;
	}

	/// <summary>
	/// One frame of the menu: "escape" presses Escape for it, any other line presses that button.
	/// </summary>
	public static void Frame(GameObject scene, string line) {
		if (line == "escape") {
			Input.keysDown.Add(KeyCode.Escape);
		} else if (typeof(main_menu).GetMethod(line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null) {
			scene.SendMessage(line);
		} else {
			Console.WriteLine("no button " + line);
		}
		scene.SendMessage("Update");
		Input.keysDown.Clear();
	}

	static void RunMenu() {
		GameObject scene = MenuScene();
		main_menu menu = scene.GetComponent<main_menu>();
		scene.SendMessage("Start");
		string line;
		while ((line = Console.ReadLine()) != null) {
			Frame(scene, line.Trim());
			var active = typeof(main_menu).GetFields().Select(f => f.GetValue(menu) as GameObject).Where(g => g != null && g.activeSelf);
			Console.WriteLine("balance " + menu.Totalscore.text + "; active: " + string.Join(" ", active.Select(g => g.name)));
			Console.WriteLine("CarSelect " + main_menu.CarSelect + ", levelNo " + main_menu.levelNo + ", control " + main_menu.control + ", volume " + AudioListener.volume);
		}
	}

	public static GameObject LevelScene(out UltimateRope[] ropes) {
		GameObject scene = new GameObject("level");
		MyLogicBreakableRope logic = scene.AddComponent<MyLogicBreakableRope>();
		logic.limk1 = new GameObject("limk1");
		logic.level_fail = new GameObject("level_fail");
		logic.level_fail.SetActive(false);
		ropes = new UltimateRope[2];
		for (int i = 0; i < ropes.Length; i++) {
			ropes[i] = new GameObject("Rope" + (i + 1)).AddComponent<UltimateRope>();
			ropes[i].eventReceiver = scene;
		}
		logic.Rope1 = ropes[0];
		return scene;
	}

	static void RunLevel() {
		UltimateRope[] ropes;
		GameObject scene = LevelScene(out ropes);
		MyLogicBreakableRope logic = scene.GetComponent<MyLogicBreakableRope>();
		scene.SendMessage("Start");
		string line;
		while ((line = Console.ReadLine()) != null) {
			int rope = Array.IndexOf(new[] { "break 1", "break 2" }, line.Trim());
			if (rope >= 0) {
				ropes[rope].BreakLink();
			} else {
				Console.WriteLine("type break 1 or break 2");
			}
			scene.SendMessage("OnGUI");
			Console.WriteLine("limk1 " + logic.limk1.activeSelf + ", level_fail " + logic.level_fail.activeSelf + ", timeScale " + Time.timeScale);
		}
	}
}
