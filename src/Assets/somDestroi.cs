using UnityEngine;

public class somDestroi : MonoBehaviour {



	public float tempodoTD;
	public float speed;
	private float timeDestroy;

	// Use this for initialization
	void Start () {
		// tempodoTD counts frames at the first frame's rate: 50 × 0.02 s = 1 s.
		timeDestroy = tempodoTD * Time.deltaTime;
		Destroy (gameObject, timeDestroy);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
