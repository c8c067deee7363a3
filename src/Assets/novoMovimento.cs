/*
 * Player controller on a Rigidbody: Update records W and Space as flags, and FixedUpdate consumes
 * them to set velocity. It then clamps the position to a fixed box, turns by mouse X and updates
 * the battery and pressure sliders. Being held by a "tentaculo" trigger raises pressure, and G
 * spends battery and clears it. When vida becomes false, the gameOver panel shows and timeScale
 * drops to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class novoMovimento : MonoBehaviour {

	public GameObject somChoque;
	public GameObject choqueEletrico;

	private Rigidbody rb;
	private float freio = 1;
	private bool frente;
	private bool tras;
	private bool direita;
	private bool esquerda;
	private bool pular;
	
	public float gravidade;
	public float speed;
	private float rot;
	public float rotSpeed;
	public float velociade;
	public float forcaPulo;
	private Vector3 limiteVelocidade;
	
	private pause variavelPause;
	public GameObject gameOver;
	public GameObject systemOff;

	public Slider bateria;
	public Slider pressao;
	private bool sobPressao;
	private bool vida;

	Vector3 posicao;

	// Use this for initialization
	void Start () {
		bateria.value = 100;
		vida = true;
		pressao.value = 34;
	}

	void Awake(){
		
		rb = GetComponent<Rigidbody> ();

	}

	// Update is called once per frame
	void Update () {
		
		ChecarInputs();
	    		
	}
	
	void FixedUpdate(){
		
		Movimentar ();
		// Trigger callbacks run after this step, so a vida cleared by a trigger is still seen by
		// the next Movimentar call before this reset.
		vida = true;
	}
	
	void ChecarInputs(){
		
		// Flags are set in Update so presses between physics steps are kept; Movimentar clears
		// them.
		if (Input.GetKey (KeyCode.W)) {
			frente = true;
		}
		
		if (Input.GetKeyDown (KeyCode.Space)) {
			pular = true;
		}
		
	}
	
	void Movimentar(){
		
		// Clamps to a fixed box: Y is at most 80, Z stays between -3287 and 2216, and X stays
		// between -2594 and 2820.
		if (transform.position.y > 80) {
			transform.localPosition = new Vector3(transform.position.x, 80, transform.position.z) ;
		}
		if (transform.position.z < -3287) {
			transform.localPosition = new Vector3(transform.position.x, transform.position.y, -3287) ;
		}	
		if (transform.position.z > 2216) {
			transform.localPosition = new Vector3(transform.position.x, transform.position.y, 2216) ;
		}	
		if (transform.position.x > 2820) {
			transform.localPosition = new Vector3(2820, transform.position.y, transform.position.z) ;
		}	
		if (transform.position.x < -2594) {
			transform.localPosition = new Vector3(-2594, transform.position.y, transform.position.z) ;
		}

		posicao = Vector3.forward * velociade;
		posicao = transform.TransformDirection (posicao);
		limiteVelocidade = Vector3.zero;

		if (frente) { 
			rb.velocity = posicao;

			
			rb.AddForce (Vector3.down * velociade * gravidade);
			frente = false;

			// The last assignment wins, so holding W ends with the forward vector divided by 3,
			// e.g. velociade 9 gives 3 units per second.
			rb.velocity = posicao*3; 
			rb.velocity = posicao/3;

			
		}

		if (Input.GetKeyUp (KeyCode.W)) {
			rb.velocity = Vector3.zero; 
			frente = false;
		}

		if (tras) { 
			rb.AddForce (Vector3.back * velociade);
			tras = false;
		}

		if (direita) { 
			rb.AddForce (Vector3.right * velociade);
			direita = false;
		}

		if (esquerda) { 
			rb.AddForce (Vector3.left * velociade);
			esquerda = false;
		}

		if (pular) { 
			// Jumping replaces only the vertical velocity and keeps X and Z.
			rb.velocity = new Vector3(rb.velocity.x,forcaPulo,rb.velocity.z);
			pular = false;
		}

		if (Input.GetKey (KeyCode.F)) {
			posicao = Vector3.back * velociade;
			posicao = transform.TransformDirection (posicao);
			rb.velocity = posicao;

			// The net effect of F is zero velocity.
			rb.velocity = Vector3.zero;

		}

		rot += Input.GetAxis ("Mouse X") * rotSpeed * Time.deltaTime;
		transform.localEulerAngles = new Vector3 (transform.rotation.eulerAngles.x, rot, transform.rotation.eulerAngles.z);
		
		if (Input.GetKey (KeyCode.G)) {
			bateria.value -= 0.01f;
			sobPressao = false;
			Instantiate(somChoque, transform.position, transform.rotation);
		}
		
		if (sobPressao) {
			// Pressure rises about 9 per second while held and falls back toward 30 otherwise;
			// from 34 it reaches 100 in about 7.3 seconds (66 / 9.01).
			pressao.value += 9.01f * Time.deltaTime;
		} 
		if (sobPressao == false && pressao.value > 30) {
			pressao.value -= 9.01f * Time.deltaTime;
		}
		if (pressao.value == 100) {
			vida = false;
		}
		if (bateria.value == 0) {
			vida = false;
		}

		if (vida == false) {
			gameOver.SetActive(true);
			Time.timeScale = 0.0f;
				Debug.Log("personagem morreu ");
		} 
		
	}
		
		void OnTriggerEnter (Collider other){
						if (other.tag == "x") {
							Debug.Log ("personagem morreu" + other.tag);
						vida = false;
							systemOff.SetActive(true);
				} 
		

		
						if (other.name == "tubarãoNadnado") {
								vida = false;
						} 
		
						
						// Any trigger without this tag clears sobPressao, so entering another
						// trigger while held stops the pressure rise.
						if (other.tag == "tentaculo") {
				sobPressao = true;
			Debug.Log ("personagem foi segurado por " + other.tag);
		} else {
			sobPressao = false;
				}
		}
	
	}
