using UnityEngine;

public class novoLiberaBolhas : MonoBehaviour {

	public Object bala;
	public int caso;
	public float relogio;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		relogio += 1 * Time.deltaTime;
		if (Input.GetKey (KeyCode.F)) {
			// Fires at most one bala per 0.7 seconds while F is held. The timer is capped at 0.7.
			if (relogio > 0.7f) {
				Instantiate (bala, transform.position, transform.rotation);
				relogio = 0;
			}
		}
		if(relogio>0.7f){
			relogio = 0.7f;
		}
	}
	
}
