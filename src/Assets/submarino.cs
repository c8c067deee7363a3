/*
 * Once ligaFinal's static persoEntrou flag is set, hides the diver, shows the final camera and win
 * panel, and raises this object 10 units per second; above Y 100 it loads "inicio".
 */
using UnityEngine;

public class submarino : MonoBehaviour {

	ligaFinal eleEntrou;
	public bool subindo;
	public GameObject mergulhador;
	public GameObject cameraFinal;
	public GameObject win;

	// Use this for initialization
	void Start () {
		subindo = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(ligaFinal.persoEntrou){
			// subindo is never cleared here, so the ascent continues once started.
			subindo = true;
		}

		if(subindo){
			mergulhador.SetActive(false);
			cameraFinal.SetActive(true);
			win.SetActive(true);
			transform.position = new Vector3(transform.position.x, transform.position.y +	10 * Time.deltaTime, transform.position.z);
		}
		if(transform.position.y > 100){
			Application.LoadLevel("inicio");
		}
	}
	void OnTriggerEnter(Collider other){
		if(other.name == "ligaFinal "){
			Debug.Log("mergulhador entrou");
		}
	}
}
