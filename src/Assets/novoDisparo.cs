/*
 * While F is held, fires the lixo prefab and plays the som prefab at most once per 0.7 seconds,
 * drawing from 32 darts shown in the dardos text.
 */
using UnityEngine;
using UnityEngine.UI;

public class novoDisparo : MonoBehaviour {

	public Object lixo;
	public float relogio;
	public Text dardos;
	private float numeroDeDardos;
	public Object som;

	// Use this for initialization
	void Start () {
		numeroDeDardos = 32;
		dardos.text = "Darts:" + numeroDeDardos;
	}
	
	// Update is called once per frame
	void Update () {
		relogio += 1 * Time.deltaTime;

		if (Input.GetKey (KeyCode.F)) {
			if(relogio > 0.7f){
				if(numeroDeDardos > 0){
				Instantiate (lixo, transform.position, transform.rotation);
				Instantiate(som, transform.position, transform.rotation);
				relogio = 0;
				numeroDeDardos --;
				dardos.text = "Darts:" + numeroDeDardos;
				}
			}
		}

		if(relogio>0.7f){
			// Clamping keeps the timer at 0.7, so the next press fires at once.
			relogio = 0.7f;
		}
	}
}
