/*
 * Moves a CharacterController forward while W is held on the ground, stops it when W is released,
 * and turns its yaw by mouse X; gravity builds up in the vertical component between grounded
 * frames.
 */
using UnityEngine;

public class moveCinco : MonoBehaviour {

	private CharacterController controller;

	public float gravity;
	public float speed;
	private float rot;
	public float rotSpeed;
	private Vector3 moveDirection;
	Animator anim;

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
		
		if (controller.isGrounded) {		
			// Clearing fall speed when grounded keeps gravity from piling up across frames.
			moveDirection.y = 0;

			if (Input.GetKey (KeyCode.W)) {
				moveDirection = Vector3.forward * speed;
			}
			if (Input.GetKeyUp (KeyCode.W)) {
				moveDirection = Vector3.zero;
				
			}
			
		}
		
		rot += Input.GetAxis ("Mouse X") * rotSpeed * Time.deltaTime;
		transform.eulerAngles = new Vector3 (transform.rotation.eulerAngles.x, rot, transform.rotation.eulerAngles.z);
		
		Debug.Log(moveDirection);
		controller.Move (transform.TransformDirection (moveDirection) * Time.deltaTime);
		// Gravity is subtracted after the move, so it only affects the next frame's motion.
		moveDirection.y -= gravity * Time.deltaTime;
		
		
	}

}
