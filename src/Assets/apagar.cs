using UnityEngine;
using UnityEngine.UI;

public class apagar : MonoBehaviour {

	public Object lixo;
	public float relogio;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		relogio += 1 * Time.deltaTime;
		if (Input.GetKey (KeyCode.F)) {
			Instantiate (lixo, transform.position, transform.rotation);
			relogio = 0;
		}

		// Caps the elapsed time at 0.7 seconds after each frame.
		if(relogio > 0.7f){
			relogio = 0.7f;
		}
	}
}
