using UnityEngine;

public class bussula : MonoBehaviour {

	public rastreadorGiro acharotacao;

	private  float rot;
	public float rotSpeed;
	// Use this for initialization
	void Start () {
		transform.localEulerAngles = new Vector3 (75.20328f, 270 ,270);
		transform.localScale = new Vector3 (0,0,0);
	}
	
	// Update is called once per frame
	void Update () {

		rot = rastreadorGiro.achaRotacao.y;
		transform.localEulerAngles = new Vector3 (rot, 270 ,270);;
		if (Input.GetKey (KeyCode.V)) {
			transform.localScale = new Vector3 (0, 0, 0);
		}
		if (Input.GetKey (KeyCode.B)) {
			transform.localScale = new Vector3 (1, 1, 1);
		}
	}
}
