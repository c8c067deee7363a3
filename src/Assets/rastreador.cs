using UnityEngine;

public class rastreador : MonoBehaviour {

	/// <summary>
	/// Static, so the value comes from whichever instance updated last.
	/// </summary>
	public static Vector3 rast;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		rast = transform.position;
	}
}
