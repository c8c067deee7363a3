/*
 * Drives a CharacterController from W and horizontal-axis yaw, and sets Animator "transition" from
 * the weapon index arma, which Q cycles through 0, 1 and 2 while grounded. Walking and idle codes
 * per weapon are 2/1, 5/4 and 7/6; holding F overrides them with 8, or with 6 for weapon 2.
 */
using UnityEngine;

public class movimento : MonoBehaviour {

	public int arma;
	public float limiteXUm;
	public float limiteXDois;
	public float limiteZUm;
	public float limiteZDois;
	float direcao;
	 
	private CharacterController controller;

	public float speed;
	private float rot;
	public float rotSpeed;
	private Vector3 moveDirection;
	Animator anim;

	public float gravity;

	int animacaoAndando;
	int animacaoParado;

	// Use this for initialization
	void Start () {
	
		controller = GetComponent<CharacterController> ();
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		Move ();
			
	}

	void Move(){


			if (arma == 0) {
			animacaoAndando = 2;
				animacaoParado = 1;
				
			}
			
			
			if (arma == 1) {
				animacaoAndando = 5;
				animacaoParado = 4;
			}
			
			if (arma == 2) {
				animacaoAndando = 7;
				animacaoParado = 6;
			}

			// direcao is set to 1 on every frame, so forward speed is just speed.
			direcao = 1;
			

			if (controller.isGrounded) {
				moveDirection.y = 0;

				if (Input.GetKey (KeyCode.W)) {
						moveDirection = Vector3.forward * speed * direcao;
					anim.SetInteger("transition", animacaoAndando);
				}else{
					anim.SetInteger("transition", animacaoParado);
				}
			if (Input.GetKeyUp (KeyCode.W)) {
						moveDirection = Vector3.zero;
						
				}
				
				if (Input.GetKeyUp (KeyCode.Q)) {
					// Wraps back to 0 after 2, e.g. arma 2 becomes 3 and then 0.
					arma ++;
					if(arma > 2){
						arma = 0;
					}
				}

			}
		
			rot += Input.GetAxis ("Horizontal") * rotSpeed * Time.deltaTime;
			transform.eulerAngles = new Vector3 (0, rot, 0);
			
		
		moveDirection.y -= gravity * Time.deltaTime;
		controller.Move (transform.TransformDirection (moveDirection) * Time.deltaTime);

		if(Input.GetKey (KeyCode.F)){
			anim.SetInteger("transition", 8);
			// This makes the F code the idle value until the next Move call recomputes it from
			// arma.
			animacaoParado = 8;
			if(arma == 2){
				anim.SetInteger("transition", 6);
				animacaoParado = 6;
			}
		}



	}


}
