using UnityEngine;

public class movePonteirodoMapa : MonoBehaviour {

	private rastreadorPersonagem maisUmRastreador;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
		// Follows the player's x and z from rastreadorPersonagem and keeps its own height.
		transform.position = new Vector3 (rastreadorPersonagem.rastPersonagem.x, transform.position.y, rastreadorPersonagem.rastPersonagem.z);
	
	}
}
