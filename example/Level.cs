// Plays the engine: builds levels, sends messages, rides triggers.
using System.Linq;
using UnityEngine;
using static UnityEngine.Object;
// args[0] picks the level, then becomes "start" so the first pass prints the freshly loaded state.
var game = Level.Load(int.Parse(args[0]));
args[0] = "start";
foreach (var e in args)
{
	if (e == "next")
		game.Nexttarget();
	else if (e != "start")
		Level.Ride(game, e.Split(':')[0], float.Parse((e + ":0").Split(':')[1]));
	Step();
	System.Console.WriteLine($"{e}: delivered {game.PizzaDelivered}, bar {game.bar.fillAmount}, camera {game.cam.view}, time {Time.timeScale}, shown {Level.Shown()}");
}
public static class Level
{
	public static GameController Load(int level)
	{
		scene.Clear();
		routines.Clear();
		GameController.ins = null;
		// Clears any pause left by an earlier level, since LevelUp sets timeScale to 0.
		Time.timeScale = 1;
		PlayerPrefs.SetInt("CurrentLevel", level);
		var windows = new GameObject("Canvas").AddComponent<Popwindows>();
		foreach (var field in typeof(Popwindows).GetFields().Where(f => !f.IsStatic))
			field.SetValue(windows, new GameObject(field.Name) { activeSelf = field.Name == "controls" });
		var bike = new GameObject("Bike");
		bike.AddComponent<Rigidbody>();
		var game = bike.AddComponent<GameController>();
		game.cam = new GameObject("cam").AddComponent<BikeCamera>();
		game.map = new GameObject("map") { activeSelf = false }.AddComponent<bl_MiniMap>();
		game.bar = new GameObject("bar").AddComponent<UnityEngine.UI.Image>();
		game.Santa = new GameObject("Santa");
		game.Boy = new GameObject("Boy") { activeSelf = false };
		game.insPos = new GameObject("insPos").transform;
		// Seven inactive parkings; Ride picks parkings[ActiveNo - 1], so ActiveNo is 1-based, e.g.
		// 3 selects Parking3.
		game.parkings = Enumerable.Range(1, 7).Select(n => new GameObject("Parking" + n) { tag = "Parking", activeSelf = false }).ToArray();
		// Awake is sent before Start, so Popwindows.instance is already set when Start handlers
		// run.
		Send("Awake");
		Send("Start");
		return game;
	}
	public static void Ride(GameController game, string tag, float seconds)
	{
		var trigger = tag == "Parking" ? game.parkings[game.ActiveNo - 1] : new GameObject(tag) { tag = tag };
		var collider = trigger.GetComponent<Collider>() ?? trigger.AddComponent<Collider>();
		Send("OnTriggerEnter", collider);
		// One Step per 0.1 s starting at 0.05, so 1.9 s gives 19 steps and 0 s gives none; once
		// the trigger is deactivated, Stay stops and Exit is skipped.
		for (var time = 0.05f; time < seconds; time += 0.1f)
		{
			Step();
			if (trigger.activeSelf)
				Send("OnTriggerStay", collider);
		}
		if (trigger.activeSelf)
			Send("OnTriggerExit", collider);
	}
	public static string Shown() => string.Join(" ", scene.Where(g => g.activeSelf).Select(g => g.name));
}
