/*
 * Spawns six copies of the bala prefab at this object's position and rotation: with caso 1 on each
 * frame F is held, with caso 2 on every frame; other caso values spawn nothing.
 */
using UnityEngine;

public class liberaBolhas : MonoBehaviour {

	public Object bala;
	public int caso;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (caso == 1) {
			if (Input.GetKey (KeyCode.F)) {
				Instantiate (bala, transform.position, transform.rotation);
				Instantiate (bala, transform.position, transform.rotation);
				Instantiate (bala, transform.position, transform.rotation);
				Instantiate (bala, transform.position, transform.rotation);
				Instantiate (bala, transform.position, transform.rotation);
				Instantiate (bala, transform.position, transform.rotation);
			}
		}

		// This branch checks no key or timer, so it spawns six per frame, e.g. 360 per second at
		// 60 fps.
		if (caso == 2) {

			Instantiate (bala, transform.position, transform.rotation);
			Instantiate (bala, transform.position, transform.rotation);
			Instantiate (bala, transform.position, transform.rotation);
			Instantiate (bala, transform.position, transform.rotation);
			Instantiate (bala, transform.position, transform.rotation);
			Instantiate (bala, transform.position, transform.rotation);


		}
	}

}
