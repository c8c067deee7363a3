// The host's part: Unity would load the level and call its scripts every frame; here typed commands drive the frames.
// A line is keys held for a number of frames ("W 50", "W F 10", "100"), with the axes "mouse=N" and "horizontal=N",
// or "click NAME" for a button of the menu. Each line is answered with a report.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

var level = new Level ();
// Running one frame first means every script has had Awake and Start before the first report.
level.Run (1);
Console.WriteLine (Report (level));
string line;
while (!Application.quitting && (line = Console.ReadLine ()) != null) {
	var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 2 && words[0] == "click") {
		// GetMethod looks up a public, parameterless method by its exact, case-sensitive name and
		// gives null when there is none; null?.DeclaringType is then null too, so the check below
		// turns away both unknown names and methods that menu only inherits.
		var button = typeof (menu).GetMethod (words[1], Type.EmptyTypes);
		if (button?.DeclaringType != typeof (menu)) {
			Console.WriteLine ($"no button {words[1]}: iniciar, play, medium, hard, veryHard, story, pauseQuit, quit");
			continue;
		}
		button.Invoke (level.buttons, null);
	} else {
		int frames = 1;
		var keys = new List<KeyCode> ();
		string unknown = null;
		// The axes go back to 0 on each line, so a mouse or horizontal value lasts only for the
		// frames of the line that names it.
		Input.axes["Mouse X"] = Input.axes["Horizontal"] = 0;
		foreach (var word in words) {
			// The last number on the line wins; a line without a number runs one frame, and a
			// count of 0 or less runs none.
			if (int.TryParse (word, out var count)) {
				frames = count;
			} else if (word.StartsWith ("mouse=") && float.TryParse (word[6..], out var mouse)) {
				Input.axes["Mouse X"] = mouse;
			} else if (word.StartsWith ("horizontal=") && float.TryParse (word[11..], out var turn)) {
				Input.axes["Horizontal"] = turn;
			} else if (Enum.TryParse (word, true, out KeyCode key)) {
				keys.Add (key);
			} else {
				unknown = word;
			}
		}
		// One unknown word rejects the whole line, so no frames run, and only the last unknown
		// word is named.
		if (unknown != null) {
			Console.WriteLine ($"unknown word {unknown}: use keys {string.Join (" ", Enum.GetNames<KeyCode> ())}, a number of frames, mouse=N, horizontal=N or click NAME");
			continue;
		}
		level.Run (frames, keys.ToArray ());
	}
	Console.WriteLine (Report (level));
}

// A destroyed object keeps its components, so the scripts can still be read after the shark or
// squid is gone; State then prints gone.
static string Report (Level level) {
	var diver = level.diver.transform;
	var shark = level.shark.GetComponent<tubarao> ();
	var squid = level.squid.GetComponent<novaLula> ();
	return $"level \"{Application.loadedLevelName}\", timeScale {Time.timeScale}, panels: {string.Join (" ", level.panels.Where (p => p.activeSelf).Select (p => p.name))}\n"
		+ $"diver {diver.position} heading {diver.eulerAngles.y:F0}, bateria {level.bateria.value:F2}, pressao {level.pressao.value:F2}, {level.dardos.text}\n"
		+ $"shark {State (level.shark, shark.morto, shark.levouChoque, shark.cacando)}, squid {State (level.squid, squid.morto, false, squid.cacando)}, "
		+ $"slug {State (level.slug, false, false, level.slug.GetComponent<lesma> ().cacando)}, squid2 {(level.squid2 ? "there" : "gone")}\n"
		+ $"compass scale {level.compass.transform.localScale.x} angle {level.compass.transform.localEulerAngles.x:F0}, map pointer {level.pointer.transform.position}, submarine y {level.submarine.transform.position.y:F1}\n"
		+ $"movimento transition {level.walker.GetComponent<Animator> ().GetInteger ("transition")} arma {level.walker.GetComponent<movimento> ().arma} at {level.walker.transform.position}, moveCinco at {level.walker5.transform.position}\n"
		+ $"live: darts {Level.Live ("dardo")}, bubbles {Level.Live ("bolha")}, lixo {Level.Live ("lixo")}, bolts {Level.Live ("choque")}, sounds {Level.Live ("som")}";
}

// The checks run in order, so a destroyed object reads gone even when its script says dead; its
// implicit bool is false once it is destroyed.
static string State (GameObject gameObject, bool dead, bool fleeing, bool hunting) {
	return !gameObject ? "gone" : dead ? "dead" : fleeing ? "fleeing" : hunting ? "hunting" : "waiting";
}
