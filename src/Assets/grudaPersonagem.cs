/*
 * After touching a "tentaculo" trigger, the object is pinned each frame to the static position
 * rastreador publishes and plays the som prefab at most once per cooldown, until G clears the
 * flag.
 */
using UnityEngine;

public class grudaPersonagem : MonoBehaviour {

	public Object som;
	public float relogio;
	private rastreador Rastreador;

	public float teletranporte;

	// Use this for initialization
	void Start () {
		relogio = 9;
	}
	
	// Update is called once per frame
	void Update () {
		relogio += 1 * Time.deltaTime;

		if(relogio>9.7f){
			relogio = 9.7f;
		}

		if (teletranporte == 1) {
			transform.position = rastreador.rast;
			transform.eulerAngles = Vector3.zero;
			if(relogio > 9.6f){
				Instantiate (som, transform.position, transform.rotation);
				// Resetting to 0 makes the next sound wait about 9.6 seconds.
				relogio = 0;
			}
		
		
		}

		if (Input.GetKey (KeyCode.G)) {
				teletranporte = 0;
		}
	}

	void OnTriggerEnter (Collider other){
		if (other.tag == "tentaculo") {

			teletranporte = 1;
		} 
	}
}
