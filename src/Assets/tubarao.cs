/*
 * Shark chase logic: when the player's published Z passes localizouOP, the chase starts with a
 * NavMeshAgent. A "choque(Clone)" hit sends it toward Fugiu for about 9.6 seconds before it
 * resumes chasing. A "PlayerBullet" hit sets morto; it then plays "morreu", slides along +Z and is
 * destroyed after about 3.6 seconds.
 */
using UnityEngine;

public class tubarao : MonoBehaviour {

	public bool levouChoque;
	public float relogio;
	public bool morto;
	Animator anim;

	private rastreadorPersonagem Rastreador;
	public float localizouOP;
	NavMeshAgent motor;
	
	public bool cacando;
	public Transform Player;
	public Transform Fugiu;

	// Use this for initialization
	void Start () {

		motor = GetComponent<NavMeshAgent> ();
		anim = GetComponent<Animator> ();
		levouChoque = false;

	}
	
	// Update is called once per frame
	void Update () {

		if (levouChoque == true) {
			// The same relogio also drives the death countdown below.
			relogio += 1 * Time.deltaTime;
			if(relogio > 9.6f){
				cacando = true;
				levouChoque = false;
				relogio = 0;
				motor.ResetPath();
				motor.SetDestination(Player.position);
			}
			if(relogio>9.7f){
				relogio = 9.7f;
			}
		}

		if (morto) {
			anim.SetBool("morreu", true);
			anim.SetBool("ataque", false);
			
			relogio +=  1 * Time.deltaTime;
			
			
			motor.ResetPath();
			transform.localPosition = new Vector3(transform.position.x,transform.position.y, transform.position.z + (120+25) * Time.deltaTime) ;
			
			
			
			if(relogio>3.7f){
				relogio =3.7f;
			}
			
			Debug.Log("ligou a um");
			if(relogio>3.6f){
				Destroy(this.gameObject);
				Debug.Log("ligou a dois");
			}
				}
	

		// The Z check is skipped while shocked, so it cannot override the flight.
		if (rastreadorPersonagem.rastPersonagem.z > localizouOP && levouChoque == false) {
			cacando = true;
		}
		
		if (cacando && morto == false && levouChoque == false) {
			motor.ResetPath();
			motor.SetDestination(Player.position);
		}
		
		if (cacando == false && morto == false && levouChoque == false) {
			motor.ResetPath();
		}
		if (morto == false && levouChoque == true) {
			motor.ResetPath();
			motor.SetDestination(Fugiu.position);
		}
	
	}

	void OnTriggerEnter (Collider other){
		if (other.tag == "PlayerBullet") {
						Debug.Log ("colidiu");
			cacando = false;

			morto =true;
				}
		if (other.name == "choque(Clone)") {
			levouChoque = true;
			Debug.Log(levouChoque);
			// Each shock hit nudges the shark 2 units along +Z.
			transform.localPosition = new Vector3(transform.position.x,transform.position.y, transform.position.z + 2) ;
		}
	}
}
