using UnityEngine;

public class rastreadorGiro : MonoBehaviour {

	public static Vector3 achaRotacao;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		achaRotacao = transform.rotation.eulerAngles;

		// Publishes the Euler angles rotated by this transform, not the raw angles.
		achaRotacao = transform.TransformDirection (achaRotacao);
	}
}
