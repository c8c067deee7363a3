using UnityEngine;

public class rastreadorPersonagem : MonoBehaviour {
	/// <summary>
	/// Refreshed each Update. Readers may see the previous frame's value.
	/// </summary>
	public static Vector3 rastPersonagem;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		rastPersonagem = transform.position;
	}
}
