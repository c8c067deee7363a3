/*
 * Controls a creature that chases Player with a NavMeshAgent while cacando is set, raising or
 * lowering its agent offset toward the player's height and driving Animator "ataque" from
 * distance. A "PlayerBullet" trigger sets morto; it then plays "morreu", slides along +Z and
 * destroys itself after about 3.6 seconds. Positions come from the static values rastreador and
 * rastreadorPersonagem publish.
 */
using UnityEngine;

public class novaLula : MonoBehaviour {

	public float relogioM;
	public float relogio;
	public bool morto;
	Vector3 posicaoMorto;
	Animator anim;


	private rastreadorPersonagem rastreadorP;
	private rastreador rastreadorLula;
	public Transform Player;
	NavMeshAgent motor;
	
	public bool cacando;

	Rigidbody rb;

	float tamanhoBase;
	public float distanciaAtaque;


	// Use this for initialization
	void Start () {

		relogioM = 0;
		motor = GetComponent<NavMeshAgent> ();
	
		tamanhoBase = 0;
		anim = GetComponent<Animator>();

	}

	void Awake(){
		
				rb = GetComponent<Rigidbody> ();
		
		}

	// Update is called once per frame
	void Update () {
	
		if (morto) {
			anim.SetBool("morreu", true);
			anim.SetBool("ataque", false);

			relogio +=  1 * Time.deltaTime;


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
		// Manhattan distance on X and Z between the two published positions, e.g. offsets of 30
		// and 20 give 50, which is below the attack limit of 60.
		distanciaAtaque = Mathf.Abs(rastreador.rast.x - rastreadorPersonagem.rastPersonagem.x) + Mathf.Abs(rastreador.rast.z - rastreadorPersonagem.rastPersonagem.z);
		
		if(distanciaAtaque<1){
			// Values under 1 become negative, so they still count as under 60.
			distanciaAtaque *= -1;
		}
		
		
		if (cacando && morto == false) {
			
			if(rastreador.rast.y < rastreadorPersonagem.rastPersonagem.y){
				tamanhoBase +=0.1f * Time.deltaTime;
			}
			
			
			
			if(rastreador.rast.y > rastreadorPersonagem.rastPersonagem.y){
				tamanhoBase -=0.1f * Time.deltaTime;
				// The offset never drops below zero; it grows by 0.1 per second while the creature
				// is lower than the player.
				if(tamanhoBase <0){
					tamanhoBase =0;
				}
			}
			
			
			if(distanciaAtaque < 60){
				anim.SetBool("ataque", true);
			}
			
			if(distanciaAtaque > 60){
				anim.SetBool("ataque", false);
				
			}
			
			if(distanciaAtaque == 0){
				anim.SetBool("ataque", true);
			}
			
			
			if(rastreador.rast.z == rastreadorPersonagem.rastPersonagem.z + distanciaAtaque ){
				anim.SetBool("ataque", true);
			}
			
			motor.SetDestination (Player.position);
			motor.baseOffset = tamanhoBase;
		}


	
		if (cacando == false && morto == false) {
			motor.ResetPath();
			
		}
		}


	void OnTriggerEnter (Collider other){
		if (other.tag == "PlayerBullet") {
			Debug.Log("colidiu");
			morto =true;
			Debug.Log(relogio);
		}
	}

}
