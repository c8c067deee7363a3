// The level as its scene would hold it: the objects, with their scripts and inspector fields, laid out in code.
// The example and the tests both build it.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Level {
	/// <summary>
	/// Handles to the scripted objects, read by the example's report and by the tests.
	/// </summary>
	public readonly GameObject diver, shark, squid, squid2, slug, compass, pointer, submarine, walker, walker5;
	public readonly menu buttons;
	public readonly GameObject[] panels;
	public readonly Slider bateria, pressao;
	public readonly Text dardos;

	public Level () {
		// PlayerLoop keeps its objects, input, timeScale, level name and quit flag in static
		// fields, so every new Level clears them first; otherwise objects of an earlier Level
		// would keep running in the same frames.
		PlayerLoop.Reset ();
		var hud = Make ("hud", 0, 0, 0);
		bateria = hud.AddComponent<Slider> ();
		pressao = hud.AddComponent<Slider> ();
		// The Slider stub clamps each value into minValue to maxValue, which is 0 to 1 by default,
		// so without these maxima a value of 50 would read back as 1.
		bateria.maxValue = pressao.maxValue = 100;
		dardos = hud.AddComponent<Text> ();
		GameObject gameOver = Panel ("gameOver"), systemOff = Panel ("systemOff"), pauseTela = Panel ("pauseTela");
		GameObject win = Panel ("win"), cameraFinal = Panel ("cameraFinal"), menuIniciar = Panel ("menuIniciar"), dificuldade = Panel ("dificuldade");
		menuIniciar.SetActive (true);
		// The report lists the active panels in the order of this array.
		panels = new[] { menuIniciar, dificuldade, pauseTela, gameOver, systemOff, win, cameraFinal };

		// Prefabs are not in play, so their scripts get no calls and their colliders meet nothing;
		// only the copies made by Instantiate, named with "(Clone)", act and are counted by Live,
		// and lixo and som, with radius 0, get no collider at all.
		var dart = Make ("dardo", 0, 0, 0, 1, "PlayerBullet", true);
		dart.AddComponent<bolhaDestroi> ().speed = 200;
		var bubble = Make ("bolha", 0, 0, 0, 0, "Untagged", true);
		bubble.AddComponent<bolhaDestroi> ().speed = 20;
		var lixo = Make ("lixo", 0, 0, 0, 0, "Untagged", true);
		var som = Make ("som", 0, 0, 0, 0, "Untagged", true);
		som.AddComponent<somDestroi> ().tempodoTD = 50.5f;
		var bolt = Make ("choque", 0, 0, 0, 3, "Untagged", true);
		bolt.AddComponent<choque> ().speed = 300;

		diver = Make ("mergulhador", 0, 0, 0, 2);
		diver.AddComponent<Rigidbody> ();
		var swim = diver.AddComponent<novoMovimento> ();
		swim.velociade = 150;
		swim.forcaPulo = 20;
		swim.rotSpeed = 90;
		swim.gravidade = 1;
		swim.somChoque = som;
		swim.choqueEletrico = bolt;
		swim.gameOver = gameOver;
		swim.systemOff = systemOff;
		swim.bateria = bateria;
		swim.pressao = pressao;
		var gun = diver.AddComponent<novoDisparo> ();
		gun.lixo = dart;
		gun.som = som;
		gun.dardos = dardos;
		diver.AddComponent<liberaChoque> ().choque = bolt;
		diver.AddComponent<grudaPersonagem> ().som = som;
		diver.AddComponent<rastreadorPersonagem> ();
		var heading = diver.AddComponent<rastreadorGiro> ();

		// The shark starts 300 along z; the tests place the diver at z 240 and 251, either side of
		// the localizouOP of 250 set here.
		shark = Make ("tubarãoNadnado", 0, 0, 300, 5);
		var hunter = shark.AddComponent<tubarao> ();
		hunter.localizouOP = 250;
		hunter.Player = diver.transform;
		hunter.Fugiu = Make ("Fugiu", 0, 0, 600).transform;
		// The stub agent moves straight at speed times deltaTime, here 20 × 0.02 = 0.4 units a
		// frame while it has a path.
		shark.AddComponent<NavMeshAgent> ().speed = 20;
		shark.AddComponent<Animator> ();

		// With the squid's radius 5 and the diver's 2, they overlap when their centres are less
		// than 7 apart.
		squid = Make ("lula", -200, -20, 0, 5, "tentaculo");
		var lula = squid.AddComponent<novaLula> ();
		lula.Player = diver.transform;
		lula.cacando = true;
		squid.AddComponent<rastreador> ();
		squid.AddComponent<NavMeshAgent> ().speed = 10;
		squid.AddComponent<Animator> ();
		squid2 = Make ("lula2", -50, 0, 50, 5);
		squid2.AddComponent<destroiLula> ();

		slug = Make ("lesma", 100, -10, 0);
		var lesma = slug.AddComponent<lesma> ();
		lesma.localizouOP = 50;
		lesma.Player = diver.transform;
		slug.AddComponent<NavMeshAgent> ().speed = 5;
		// This hazard has only a collider and the tag "x" and no script, so any reaction to
		// touching it comes from the scripts of the object that touches it.
		Make ("perigo", 200, 0, 0, 10, "x");

		compass = Make ("bussula", 0, 0, 0);
		compass.AddComponent<bussula> ().acharotacao = heading;
		pointer = Make ("ponteiro", 0, 500, 0);
		pointer.AddComponent<movePonteirodoMapa> ();
		// This trigger sits at z -150 with radius 10, and the submarine sits 50 above it with no
		// collider of its own.
		Make ("ligaFinal", 0, 0, -150, 10).AddComponent<ligaFinal> ();
		submarine = Make ("submarino", 0, 50, -150);
		var sub = submarine.AddComponent<submarino> ();
		sub.mergulhador = diver;
		sub.cameraFinal = cameraFinal;
		sub.win = win;

		foreach (var caso in new[] { 1, 2 }) {
			var launcher = Make ("bolhas" + caso, 20 * caso, 0, -20).AddComponent<liberaBolhas> ();
			launcher.caso = caso;
			launcher.bala = bubble;
		}
		Make ("bolhas3", 0, 0, -20).AddComponent<novoLiberaBolhas> ().bala = bubble;
		Make ("lixeira", 0, -10, -20).AddComponent<apagar> ().lixo = lixo;

		walker = Make ("andador", 500, 0, 0);
		var walk = walker.AddComponent<movimento> ();
		walk.speed = 5;
		walk.rotSpeed = 90;
		walk.gravity = 20;
		walker5 = Make ("andador5", 520, 0, 0);
		var walk5 = walker5.AddComponent<moveCinco> ();
		walk5.speed = 5;
		walk5.rotSpeed = 90;
		walk5.gravity = 20;
		foreach (var w in new[] { walker, walker5 }) {
			w.AddComponent<CharacterController> ();
			w.AddComponent<Animator> ();
		}

		Make ("pause", 0, 0, 0).AddComponent<pause> ().pauseTela = pauseTela;
		buttons = Make ("menu", 0, 0, 0).AddComponent<menu> ();
		buttons.menuIniciar = menuIniciar;
		buttons.dificuldade = dificuldade;
	}

	// Holds the keys for a number of frames, or until the game quits.
	public void Run (int frames, params KeyCode[] keys) {
		// Replacing the held set releases every key absent from this call: a key passed in two
		// calls in a row gives GetKeyDown only on the first frame of the first call.
		Input.held.Clear ();
		Input.held.UnionWith (keys);
		// The loop stops early once Application.Quit has been called, so no frames run after a
		// quit button.
		for (int i = 0; i < frames && !Application.quitting; i++) {
			PlayerLoop.Frame ();
		}
	}

	// How many copies of a prefab are in play.
	public static int Live (string prefab) {
		// Only copies match: the prefab keeps its own name, and destroyed objects leave the list
		// at the end of their frame.
		return PlayerLoop.objects.Count (o => o.name == prefab + "(Clone)");
	}

	static GameObject Make (string name, float x, float y, float z, float radius = 0, string tag = "Untagged", bool prefab = false) {
		var gameObject = new GameObject (name) { tag = tag, prefab = prefab };
		gameObject.transform.position = new Vector3 (x, y, z);
		// An object made with radius 0 takes part in no overlap; the stub's default radius of 0.5
		// is never used here.
		if (radius > 0) {
			gameObject.AddComponent<Collider> ().radius = radius;
		}
		return gameObject;
	}

	static GameObject Panel (string name) {
		var panel = new GameObject (name);
		panel.SetActive (false);
		return panel;
	}
}
