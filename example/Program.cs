// The start: the part of the Unity player that the game needs, on the engine's stand-in in stubs/.
// It builds the scenes in code, runs the frames and passes a player's typed commands to the scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game {
	/// <summary>
	/// Build clears and refills this for each scene, so it holds only the current scene's panels;
	/// Show lists the ones that are active.
	/// </summary>
	static readonly List<GameObject> panels = new List<GameObject>();//hidden at first, or pages

	/// <summary>
	/// Reads commands line by line until input ends or a script quits the game.
	/// </summary>
	public static void Main() {
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
		if (Engine.quit) Console.WriteLine("the game has quit");
	}

	public static void Start() {
		// Index 0 is Home, 1 the level screen, 2 plain canyon, and 3 to 38 hold canyon 1 to canyon
		// 36, 39 scenes in all; canyon 5, for one, sits at index 7.
		Engine.levels = new[] { "Home", "levels", "canyon" }.Concat(Enumerable.Range(1, 36).Select(n => "canyon " + n)).ToList();
		Engine.build = Build;
		Engine.quit = false;
		// LoadLevel only queues index 0; the frame run next builds Home through Build, and Show
		// then prints it.
		Application.LoadLevel(0);
		Frames(1);
		Show();
	}

	public static void Run(string line) {
		// Splitting drops empty entries, so extra spaces are ignored; a blank line has no first
		// word and gets the unknown-command message.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.FirstOrDefault()) {
			case "click" when w.Length == 2:
				// A refused click has already printed why, and runs no frame.
				if (!Click(w[1])) return;
				// A click that queued a level change is shown before the frame replaces the scene,
				// so what it opened, such as a loading screen, still gets printed.
				if (Engine.next >= 0) Show();
				Frames(1);
				break;
			case "escape":
				Input.escapeDown = true;
				Frames(1);
				break;
			// A drag from the screen centre over three frames: press, move by DX and DY, release;
			// arrowscript aims against the drag, so 100 0 gives an aim of (-0.2, 0, 1).
			case "shoot" when w.Length == 3 && float.TryParse(w[1], out var dx) && float.TryParse(w[2], out var dy):
				Input.mousePosition = new Vector3(400, 300, 0);
				Input.buttonDown = true;
				Frames(1);
				Input.mousePosition += new Vector3(dx, dy, 0);
				Frames(1);
				Input.buttonUp = true;
				Frames(1);
				break;
			case "wait" when w.Length == 2 && float.TryParse(w[1], out var seconds):
				// deltaTime is a sixtieth of a second at timeScale 1, so wait 3.5 runs 210 frames.
				Frames((int)Math.Round(seconds * 60));
				break;
			default:
				Console.WriteLine("unknown command: " + line + " (click NAME, escape, shoot DX DY, wait SECONDS)");
				return;
		}
		if (!Engine.quit) Show();
	}

	// a level change happens at the start of the next frame: it is run too
	static void Frames(int n) {
		for (int i = 0; i < n && !Engine.quit; i++) Engine.Frame();
		// Only one extra frame is run, so a change requested during that frame waits for the next
		// command.
		if (Engine.next >= 0) Engine.Frame();
	}

	// presses the button wired to a public handler of a script in the scene
	static bool Click(string name) {
		// NAME is either a method alone or SCRIPT.method, with SCRIPT given by its type name.
		var parts = name.Split('.');
		// Only public parameterless instance methods declared on the script's own type count, so
		// members inherited from MonoBehaviour never match; scripts on hidden objects are skipped.
		var found = (from g in Engine.objects where g.activeSelf
			from b in g.components.OfType<MonoBehaviour>()
			let m = b.GetType().GetMethod(parts.Last(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
			where m != null && m.GetParameters().Length == 0 && (parts.Length == 1 || b.GetType().Name == parts[0])
			select (b, m)).ToList();
		// Zero matches and several matches both refuse; when two scripts share the method, the
		// message asks for the SCRIPT prefix.
		if (found.Count != 1) {
			Console.WriteLine(found.Count == 0 ? "no button for " + name + " here" : name + " is on " + string.Join(" and ", found.Select(f => f.b.GetType().Name)) + ": click SCRIPT." + name);
			return false;
		}
		var locks = Find<levellock>()?.locks;
		// A handler named loadN with N above 1 is refused while lock N is active; locks begins at
		// lock 2, so load6 checks locks[4]. Level 1 has no lock, and names whose rest is not a
		// number pass.
		if (locks != null && parts.Last().StartsWith("load") && int.TryParse(parts.Last().Substring(4), out var level) && level > 1 && locks[level - 2].activeSelf) {
			Console.WriteLine("level " + level + " is locked");
			return false;
		}
		found[0].m.Invoke(found[0].b, null);
		return true;
	}

	// what a player sees: the scene, the panels open, the texts shown, the level's state
	static void Show() {
		// The parts are joined by " | " in this order: scene name, open panels, texts, sprite
		// names, unlocked levels, score, sound.
		var live = Engine.objects.Where(g => g.activeSelf).ToList();
		var seen = new List<string> { Application.loadedLevelName };
		var open = panels.Where(live.Contains).Select(g => g.name).Distinct().ToList();
		if (open.Any()) seen.Add("open: " + string.Join(", ", open));
		// Empty texts are left out, and a text shown on several objects is printed once.
		seen.AddRange(live.SelectMany(g => g.components.OfType<Text>()).Select(t => t.text).Where(t => t != "").Distinct());
		var images = live.SelectMany(g => g.components.OfType<Image>()).Where(i => i.sprite != null).Select(i => i.sprite.name);
		if (images.Any()) seen.Add(string.Join(" ", images));
		var locks = Find<levellock>()?.locks;
		// Each inactive lock adds one to level 1: with four locks hidden it prints levels 1 to 5
		// open.
		if (locks != null) seen.Add("levels 1 to " + (1 + locks.Count(l => !l.activeSelf)) + " open");
		if (Application.loadedLevelName.StartsWith("canyon")) seen.Add("score " + scoringscript.score + " of " + scoringscript.targets + ", arrows left " + scoringscript.arrows);
		if (AudioListener.pause) seen.Add("sound off");
		Console.WriteLine(string.Join(" | ", seen));
	}

	/// <summary>
	/// Searches objects in creation order and returns the first match, or null when no object has a
	/// T.
	/// </summary>
	public static T Find<T>() where T : Component => Engine.objects.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

	// the scenes, wired as the inspector would; art is left out
	static void Build(string scene) {
		// Engine.Frame calls this after clearing every object, so the panel list is cleared to
		// match.
		panels.Clear();
		var f = Add<functionscript>("functions");
		f.loadingScreen = Panel("loading screen");
		if (scene == "Home") {
			var h = Add<homescript>("home");
			h.easybtn = Add<Button>("easy button");
			h.mediumbtn = Add<Button>("medium button");
			h.hardbtn = Add<Button>("hard button");
			h.easy1 = new Sprite { name = "easy" };
			h.easy2 = new Sprite { name = "[EASY]" };
			h.medium1 = new Sprite { name = "medium" };
			h.medium2 = new Sprite { name = "[MEDIUM]" };
			h.hard1 = new Sprite { name = "hard" };
			h.hard2 = new Sprite { name = "[HARD]" };
			foreach (var b in new[] { h.easybtn, h.mediumbtn, h.hardbtn }) b.gameObject.AddComponent<Image>();
			h.sound = Add<soundscript>("sound button").gameObject;
			h.info = Panel("info panel");
			h.modepanel = Panel("mode panel");
			h.quitpanel = Panel("quit panel");
			Add<animcamscript>("camera").transform.position = new Vector3(0, 0, 939);
			Add<animarrowscript>("arrow icon");
		} else if (scene == "levels") {
			// A plain object that is never added to panels, so Show never lists it.
			f.lpanel = new GameObject("levels panel");
			var l = Add<levellock>("levels");
			// 35 locks, lock 2 to lock 36, all created active; lock n sits at index n-2.
			l.locks = Enumerable.Range(2, 35).Select(n => new GameObject("lock " + n)).ToArray();
			l.P1 = Panel("P1", true);
			l.P2 = Panel("P2");
			l.P3 = Panel("P3");
			l.P4 = Panel("P4");
		} else {
			var h = Add<homescript>("level canvas");
			h.pausepanel = Panel("pause panel");
			h.levelfailed = Panel("failed panel");
			h.levelcomplete = Panel("complete panel");
			h.target = Add<Text>("target");
			var bow = Add<bowscript>("bow");
			// The tag goes on the prefab because Instantiate copies it, so each arrow made from it
			// is tagged.
			bow.arrow = new GameObject("arrow") { tag = "arrow" };
			bow.arrow.AddComponent<Rigidbody>();
			Box(bow.arrow, 0.2f, 0.2f, 1);
			bow.arrow.AddComponent<arrowscript>();
			Engine.objects.Remove(bow.arrow);//the prefab
			// The first arrow is a live copy placed at the bow's position; bowscript's next makes
			// the later ones.
			UnityEngine.Object.Instantiate(bow.arrow, bow.transform.position, Quaternion.identity);
			// the rings, the centre first, 50 ahead of the bow
			var explosion = Panel("explosion");
			var fanfare = Add<AudioSource>("fanfare");
			var shot = Add<Text>("shot");
			shot.gameObject.AddComponent<Animator>();
			var tags = new[] { "fifty", "fourty", "thirty", "twenty", "ten", "five" };
			// Ring i is i+1 units wide and high, so fifty is 1 by 1 and five is 6 by 6, all nested
			// at one spot; Physics sends events in creation order, so an arrow inside several
			// rings reaches the innermost first.
			for (int i = 0; i < tags.Length; i++) {
				var ring = Add<scoringscript>("ring " + tags[i]);
				ring.gameObject.tag = tags[i];
				ring.transform.position = new Vector3(0, 0, 50);
				Box(ring.gameObject, i + 1, i + 1, 1);
				ring.explosion = explosion;
				ring.fanfare = fanfare;
				ring.shot = shot;
			}
			var castle = Add<castlescript>("castle");
			castle.transform.position = new Vector3(0, 0, 60);
			// Any arrow that passes the rings meets this trigger: with the arrow 1 deep and the
			// castle 2, overlap starts at z 58.5, while the rings start at z 49.
			Box(castle.gameObject, 10000, 10000, 2).isTrigger = true;
			// The prefab, not the arrow in flight.
			castle.arrow = bow.arrow;
			castle.bow = bow.gameObject;
			castle.laugh = Add<AudioSource>("laugh");
			castle.hitt = Add<AudioSource>("hit");
			castle.miss = Add<Animator>("miss").gameObject;
			castle.partics = new GameObject("particles");
			castle.misstext = Add<Text>("miss text");
			Add<targ>("target camera").targetview = Panel("target view");
			var crow = Add<CrowMove>("crow");
			// The destroyer sits 5 ahead of the crow; their 1-unit boxes overlap once the crow's z
			// reaches 4.
			crow.transform.position = new Vector3(-40, 30, 0);
			crow.gameObject.AddComponent<Rigidbody>();
			Box(crow.gameObject, 1, 1, 1);
			var destroyer = Add<destroyerscript>("destroyer");
			destroyer.transform.position = new Vector3(-40, 30, 5);
			Box(destroyer.gameObject, 1, 1, 1).isTrigger = true;
			Add<arrowcamm>("arrow camera");
		}
	}

	/// <summary>
	/// The GameObject constructor registers the object in Engine.objects, so it is live at once.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
	/// <summary>
	/// Registers the panel for Show; it stays hidden unless shown is true.
	/// </summary>
	static GameObject Panel(string name, bool shown = false) {
		var g = new GameObject(name);
		g.SetActive(shown);
		panels.Add(g);
		return g;
	}
	static Collider Box(GameObject g, float x, float y, float z) {
		var c = g.AddComponent<Collider>();
		// Full extents: Overlap checks twice the distance against the sum of the two sizes.
		c.size = new Vector3(x, y, z);
		return c;
	}
}
