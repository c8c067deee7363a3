using UnityEngine;

public class lesma : MonoBehaviour {
	private rastreadorPersonagem Rastreador;
	public float localizouOP;
	NavMeshAgent motor;

	public bool cacando;
	public Transform Player;


	// Use this for initialization
	void Start () {
		motor = GetComponent<NavMeshAgent> ();
	}
	
	// Update is called once per frame
	void Update () {

		// Once the player's z passes localizouOP, cacando stays true. Nothing here sets it back.
		if (rastreadorPersonagem.rastPersonagem.z > localizouOP) {
			cacando = true;
		}

		if (cacando) {
			motor.SetDestination(Player.position);
		} else {
			motor.ResetPath();
		}
	}
}
