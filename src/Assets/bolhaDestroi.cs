using UnityEngine;

public class bolhaDestroi : MonoBehaviour {

	public float speed;
	private float timeDestroy;


	// Use this for initialization
	void Start () {
		// Lifetime comes from the first frame's deltaTime: 80.5 × 0.02 s ≈ 1.6 s.
		timeDestroy = 80.5f * Time.deltaTime;
		Destroy (gameObject, timeDestroy);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.forward*speed*Time.deltaTime);
	}

}
