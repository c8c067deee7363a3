// One test for each job of the game, then the rules the jobs rest on; each builds the example's level afresh.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {
	/// <summary>
	/// xUnit builds a new instance for each test, and Level's constructor resets PlayerLoop's
	/// static state, so every test starts alike; tests must run one at a time, as the assembly
	/// attribute sets, because that state is shared.
	/// </summary>
	readonly Level level = new Level ();
	/// <summary>
	/// Setting this teleports the diver without physics; scripts see the new position on the next
	/// frame.
	/// </summary>
	Vector3 Diver { get => level.diver.transform.position; set => level.diver.transform.position = value; }

	// 0.8 s of play: the guns' clocks start at 0 and are ready after 0.7 s.
	public JobTests () {
		level.Run (40);
	}

	bool Shows (string panel) => level.panels.Single (p => p.name == panel).activeSelf;
	static GameObject Clone (string prefab) => PlayerLoop.objects.First (o => o.name == prefab + "(Clone)");

	/// <summary>
	/// Runs single frames until the condition holds, and fails the assert after 100 frames, which
	/// is 2 s at the default step.
	/// </summary>
	void RunUntil (Func<bool> done) {
		for (int i = 0; i < 100 && !done (); i++) {
			level.Run (1);
		}
		Assert.True (done ());
	}

	[Fact]
	public void Menu () {
		var buttons = level.buttons;
		buttons.iniciar ();
		Assert.False (Shows ("menuIniciar"));
		Assert.True (Shows ("dificuldade"));
		foreach (var (click, name) in new (Action, string)[] { (buttons.play, "Mergulhador"), (buttons.medium, "medium"), (buttons.hard, "hard"), (buttons.veryHard, "very hard"), (buttons.story, "story") }) {
			// Each button is clicked with time stopped, so the check proves that the click itself
			// sets timeScale back to 1.
			Time.timeScale = 0;
			click ();
			Assert.Equal ((name, 1f), (Application.loadedLevelName, Time.timeScale));
		}
		buttons.pauseQuit ();
		Assert.Equal ("inicio", Application.loadedLevelName);
		buttons.quit ();
		Assert.True (Application.quitting);
	}

	[Fact]
	public void PauseStopsTheDiverUntilTheNextPress () {
		level.Run (1, KeyCode.P);
		Assert.True (Shows ("pauseTela"));
		Assert.Equal (0, Time.timeScale);
		// While paused, deltaTime is 0 and the stub skips FixedUpdate and physics, so holding W
		// moves nothing.
		level.Run (20, KeyCode.W);
		Assert.Equal (0, Diver.z);
		level.Run (1, KeyCode.Escape);
		Assert.False (Shows ("pauseTela"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void DiverSwims () {
		var body = level.diver.GetComponent<Rigidbody> ();
		level.Run (51, KeyCode.W);
		Assert.Equal (50, body.velocity.z, 3);
		Assert.Equal (50, Diver.z, 3);
		level.Run (1);
		Assert.Equal (0, body.velocity.magnitude);
		level.Run (1, KeyCode.Space);
		level.Run (1);
		// Velocity y is checked one frame after Space and must equal 20, the forcaPulo set in
		// Level.
		Assert.Equal (20, body.velocity.y);
		level.Run (1, KeyCode.F);
		Assert.Equal (0, body.velocity.magnitude);
		Input.axes["Mouse X"] = 1;
		level.Run (50);
		// 50 frames are 1 s, and the expected 90 degrees is rotSpeed 90 times the axis value 1
		// over that second.
		Assert.Equal (90, level.diver.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void WorldBoundsHoldTheDiver () {
		// Positions far outside on every axis must come back to the exact coordinates asserted
		// after one frame; on the low side y is not checked.
		Diver = new Vector3 (3000, 100, 3000);
		level.Run (1);
		Assert.Equal ((2820f, 80f, 2216f), (Diver.x, Diver.y, Diver.z));
		Diver = new Vector3 (-3000, 0, -4000);
		level.Run (1);
		Assert.Equal ((-2594f, -3287f), (Diver.x, Diver.z));
	}

	[Fact]
	public void ShockDrainsTheBatteryAndTheTentacleCrushesTheDiver () {
		level.Run (10, KeyCode.G);
		Assert.Equal (99.9f, level.bateria.value, 3);
		Assert.Equal (10, Level.Live ("som"));
		// With the diver placed on the squid, 400 frames (8 s) must bring pressao to its slider
		// maximum of 100 and end the game with time stopped.
		Diver = level.squid.transform.position;
		level.Run (400);
		Assert.Equal (100, level.pressao.value);
		Assert.True (Shows ("gameOver"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void PressaoFallsBackTo30AfterG () {
		Diver = level.squid.transform.position;
		level.Run (100);
		Assert.True (level.pressao.value > 40);
		level.Run (1, KeyCode.G);
		level.Run (150);
		Assert.InRange (level.pressao.value, 29.8f, 30);
	}

	[Fact]
	public void HazardSharkOrEmptyBatteryEndTheGame () {
		foreach (var (end, systemOff) in new (Action<Level>, bool)[] {
			(l => l.diver.transform.position = new Vector3 (200, 0, 0), true),
			(l => l.diver.transform.position = l.shark.transform.position, false),
			(l => l.bateria.value = 0.01f, false) }) {
			// Each case builds its own Level, whose reset drops the test's level from the loop; G
			// is held for three frames in every case, and only the hazard at (200, 0, 0) also
			// shows systemOff.
			var fresh = new Level ();
			fresh.Run (1);
			end (fresh);
			fresh.Run (3, KeyCode.G);
			Assert.True (fresh.panels.Single (p => p.name == "gameOver").activeSelf);
			Assert.Equal (systemOff, fresh.panels.Single (p => p.name == "systemOff").activeSelf);
			Assert.Equal (0, Time.timeScale);
		}
	}

	[Fact]
	public void DartGunFiresOnceIn07Seconds () {
		level.Run (10, KeyCode.F);
		// Ten frames are 0.2 s, less than the 0.7 s the gun waits, so exactly one dart and one
		// sound exist and the counter drops from 32 to 31.
		Assert.Equal ((1, 1, "Darts:31"), (Level.Live ("dardo"), Level.Live ("som"), level.dardos.text));
	}

	[Fact]
	public void DartsRunOutAt0 () {
		// Each frame now lasts 0.8 s, longer than the 0.7 s wait, so a dart can leave on each
		// frame until the 32 run out; the next Level sets step back to 0.02.
		PlayerLoop.step = 0.8f;
		level.Run (40, KeyCode.F);
		Assert.Equal ((32, "Darts:0"), (Level.Live ("dardo"), level.dardos.text));
	}

	[Fact]
	public void LaunchersReleaseBubblesAndTrash () {
		// Bubbles are counted against those still alive from the constructor's 40 frames.
		int bubbles = Level.Live ("bolha");
		level.Run (1);
		Assert.Equal (bubbles + 6, Level.Live ("bolha"));
		level.Run (1, KeyCode.F);
		Assert.Equal ((bubbles + 6 + 13, 1), (Level.Live ("bolha"), Level.Live ("lixo")));
		level.Run (1, KeyCode.F);
		Assert.Equal ((bubbles + 6 + 13 + 12, 2), (Level.Live ("bolha"), Level.Live ("lixo")));
	}

	[Fact]
	public void ShockBoltFliesAndIsGoneAfter15Steps () {
		level.Run (1, KeyCode.G);
		level.Run (15);
		// The bolt's speed of 300 gives 300 × 0.02 = 6 units a frame, so 15 frames after the shot
		// it is at z 90, and one frame later it is gone.
		Assert.Equal (90, Clone ("choque").transform.position.z, 3);
		level.Run (1);
		Assert.Equal (0, Level.Live ("choque"));
	}

	[Fact]
	public void DartsAndSoundsExpire () {
		level.Run (1, KeyCode.F);
		level.Run (50);
		Assert.Equal (1, Level.Live ("som"));
		level.Run (1);
		Assert.Equal (0, Level.Live ("som"));
		level.Run (29);
		// At speed 200 the dart moves 4 units a frame, and 80 frames counted from the one that
		// fired (1 + 50 + 29) put it at z 320.
		Assert.Equal (320, Clone ("dardo").transform.position.z, 3);
		level.Run (1);
		Assert.Equal (0, Level.Live ("dardo"));
	}

	[Fact]
	public void SharkHuntsAndDiesByADart () {
		var shark = level.shark.GetComponent<tubarao> ();
		var agent = level.shark.GetComponent<NavMeshAgent> ();
		Diver = new Vector3 (0, 0, 240);
		level.Run (5);
		Assert.False (shark.cacando);
		// Crossing the localizouOP of 250 must make the shark hunt, with the agent bound for the
		// diver's position.
		Diver = new Vector3 (0, 0, 251);
		level.Run (1);
		Assert.True (shark.cacando);
		Assert.Equal (Diver, agent.destination);
		level.Run (1, KeyCode.F);
		RunUntil (() => shark.morto);
		Assert.True (level.shark.GetComponent<Animator> ().GetBool ("morreu"));
		Assert.False (level.shark.GetComponent<Animator> ().GetBool ("ataque"));
		float z = level.shark.transform.position.z;
		// The dead shark must move more than 200 along z and still exist after 178 frames, and be
		// gone within 3 more.
		level.Run (178);
		Assert.True (level.shark.transform.position.z > z + 200);
		level.Run (3);
		Assert.False (level.shark);
	}

	[Fact]
	public void ShockedSharkFleesThenHuntsAfter96Seconds () {
		var shark = level.shark.GetComponent<tubarao> ();
		var agent = level.shark.GetComponent<NavMeshAgent> ();
		Diver = new Vector3 (0, 0, 240);
		level.Run (1, KeyCode.G);
		RunUntil (() => shark.levouChoque);
		Assert.Equal (302, level.shark.transform.position.z);
		Assert.Equal (600, agent.destination.z);
		// Counted from when the shock is seen, the shark is still not hunting after 470 frames
		// (9.4 s) and hunts again after 480 (9.6 s).
		level.Run (470);
		Assert.False (shark.cacando);
		level.Run (10);
		Assert.True (shark.cacando);
		Assert.Equal (Diver, agent.destination);
		// A shark that was shocked before is killed: it still plays its death for 3.6 s.
		level.Run (1, KeyCode.F);
		RunUntil (() => shark.morto);
		// 150 frames are 3 s, short of the 3.6 s death, so the shark must still exist.
		level.Run (150);
		Assert.True (level.shark);
	}

	[Fact]
	public void SquidChasesRisesAttacksAndDies () {
		var squid = level.squid.GetComponent<novaLula> ();
		var agent = level.squid.GetComponent<NavMeshAgent> ();
		level.Run (1);
		Assert.Equal (Diver, agent.destination);
		// While chasing, the squid's baseOffset is above 0; with the diver 100 below it for 100
		// frames, the offset must reach 0.
		Assert.True (agent.baseOffset > 0);
		Assert.False (level.squid.GetComponent<Animator> ().GetBool ("ataque"));
		Diver = level.squid.transform.position + new Vector3 (0, -100, 0);
		level.Run (100);
		Assert.Equal (0, agent.baseOffset);
		Diver = level.squid.transform.position + new Vector3 (100, 0, -100);
		level.Run (2);
		// The attack flag must stay off with the diver at (100, 0, -100) from the squid, and turn
		// on with the diver 30 in front of it and F pressed.
		Assert.False (level.squid.GetComponent<Animator> ().GetBool ("ataque"));
		Diver = level.squid.transform.position + new Vector3 (0, 0, -30);
		level.Run (1, KeyCode.F);
		Assert.True (level.squid.GetComponent<Animator> ().GetBool ("ataque"));
		RunUntil (() => squid.morto);
		level.Run (178);
		Assert.True (level.squid);
		level.Run (3);
		Assert.False (level.squid);
	}

	[Fact]
	public void DartDestroysTheOtherSquidAtOnce () {
		Diver = level.squid2.transform.position + new Vector3 (0, 0, -30);
		level.Run (1, KeyCode.F);
		RunUntil (() => !level.squid2);
	}

	[Fact]
	public void SlugHuntsOnceTheDiverPassesItsMark () {
		var agent = level.slug.GetComponent<NavMeshAgent> ();
		Assert.False (agent.hasPath);
		Diver = new Vector3 (0, 0, 51);
		level.Run (1);
		Assert.True (agent.hasPath);
		Assert.Equal (Diver, agent.destination);
	}

	[Fact]
	public void TentacleHoldsTheDiverUntilG () {
		Diver = level.squid.transform.position;
		level.Run (20, KeyCode.W);
		// Although W is held, the diver must stay within 1 unit of the squid, keep a zero rotation
		// and have made one sound.
		Assert.True (Vector3.Distance (level.squid.transform.position, Diver) < 1);
		Assert.Equal (Vector3.zero, level.diver.transform.eulerAngles);
		Assert.Equal (1, Level.Live ("som"));
		level.Run (1, KeyCode.G);
		level.Run (10, KeyCode.W);
		Assert.True (Vector3.Distance (rastreador.rast, Diver) > 5);
	}

	[Fact]
	public void TrackersCompassAndMapFollowTheDiver () {
		// The compass starts with zero scale; B sets it to 1 and V sets it back to 0, and its x
		// angle follows the heading read by rastreadorGiro.
		Assert.Equal (Vector3.zero, level.compass.transform.localScale);
		level.Run (1, KeyCode.B);
		Assert.Equal (1, level.compass.transform.localScale.x);
		Input.axes["Mouse X"] = 1;
		level.Run (50, KeyCode.W);
		Assert.Equal (90, rastreadorGiro.achaRotacao.y, 3);
		Assert.Equal (90, level.compass.transform.localEulerAngles.x, 3);
		// The trackers are static fields, which PlayerLoop.Reset does not clear, so they are only
		// compared after this test's frames have updated them.
		Assert.Equal ((Diver, level.squid.transform.position), (rastreadorPersonagem.rastPersonagem, rastreador.rast));
		Assert.Equal ((Diver.x, 500f, Diver.z), (level.pointer.transform.position.x, level.pointer.transform.position.y, level.pointer.transform.position.z));
		level.Run (1, KeyCode.V);
		Assert.Equal (0, level.compass.transform.localScale.x);
	}

	[Fact]
	public void SubmarineEndsTheLevel () {
		Diver = new Vector3 (0, 0, -150);
		// Placing the diver on ligaFinal's trigger at z -150 must end the level within one frame,
		// and 250 more frames (5 s) must load inicio.
		level.Run (1);
		Assert.False (level.diver.activeSelf);
		Assert.True (Shows ("win") && Shows ("cameraFinal"));
		Assert.Equal (50.2f, level.submarine.transform.position.y, 3);
		level.Run (250);
		Assert.Equal ("inicio", Application.loadedLevelName);
	}

	[Fact]
	public void WalkersWalkFallAndTurn () {
		level.walker.transform.position = new Vector3 (500, 1, 0);
		level.Run (20);
		Assert.Equal (0, level.walker.transform.position.y);
		level.Run (50, KeyCode.W);
		// 50 frames of W are 1 s, and speed 5 gives z 5 for both walkers.
		Assert.Equal (5, level.walker.transform.position.z, 3);
		Assert.Equal (5, level.walker5.transform.position.z, 3);
		Input.axes["Horizontal"] = Input.axes["Mouse X"] = 1;
		level.Run (50);
		Assert.Equal ((90, 90), ((int)MathF.Round (level.walker.transform.eulerAngles.y), (int)MathF.Round (level.walker5.transform.eulerAngles.y)));
		// Off a ledge after standing: a gentle start of the fall; walking off it: straight on along the heading.
		Input.axes["Horizontal"] = Input.axes["Mouse X"] = 0;
		var walkers = new[] { level.walker.transform, level.walker5.transform };
		Array.ForEach (walkers, w => w.position += new Vector3 (0, 10, 0));
		level.Run (1);
		Assert.All (walkers, w => Assert.True (w.position.y > 9.9f));
		level.Run (60);
		Array.ForEach (walkers, w => w.position += new Vector3 (0, 10, 0));
		level.Run (2, KeyCode.W);
		Assert.All (walkers, w => Assert.Equal (5, w.position.z, 2));
	}

	[Fact]
	public void WalkerTransitionFollowsArmaAndF () {
		var walk = level.walker.GetComponent<movimento> ();
		var anim = level.walker.GetComponent<Animator> ();
		foreach (var (arma, walking, standing, firing) in new[] { (1, 5, 4, 8), (2, 7, 6, 6), (0, 2, 1, 8) }) {
			// Q is pressed and then released for a frame, so the next round's Q is a new press;
			// each row gives the arma expected after that press and the transition expected when
			// walking, standing and firing.
			level.Run (1, KeyCode.Q);
			level.Run (1);
			level.Run (1, KeyCode.W);
			Assert.Equal ((arma, walking), (walk.arma, anim.GetInteger ("transition")));
			level.Run (1);
			Assert.Equal (standing, anim.GetInteger ("transition"));
			level.Run (1, KeyCode.F);
			Assert.Equal (firing, anim.GetInteger ("transition"));
		}
	}
}
