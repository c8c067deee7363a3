/*
 * Each frame sets this object's X angle from the Y value that rastreadorGiro publishes statically,
 * while holding V or B hides or shows it through its scale.
 */
using UnityEngine;

public class bussula : MonoBehaviour {

	public rastreadorGiro acharotacao;

	private  float rot;
	public float rotSpeed;
	// Use this for initialization
	void Start () {
		transform.localEulerAngles = new Vector3 (75.20328f, 270 ,270);
		// Zero scale keeps it hidden until B is held.
		transform.localScale = Vector3.zero;
	}
	
	// Update is called once per frame
	void Update () {

		rot = rastreadorGiro.achaRotacao.y;
		transform.localEulerAngles = new Vector3 (rot, 270 ,270);
		if (Input.GetKey (KeyCode.V)) {
			transform.localScale = Vector3.zero;
		}
		if (Input.GetKey (KeyCode.B)) {
			transform.localScale = Vector3.one;
		}
	}
}
