using UnityEngine;

public class liberaChoque : MonoBehaviour {

	public Object choque;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spawns one choque on every frame G is held, with no cooldown.
		if (Input.GetKey (KeyCode.G)) {
			Instantiate (choque, transform.position, transform.rotation);
		}
	}
}
