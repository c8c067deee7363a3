using UnityEngine;

public class destroiLula : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Removes this object when any collider tagged PlayerBullet enters its trigger.
	/// </summary>
	void OnTriggerEnter (Collider other){
		if (other.tag == "PlayerBullet") {
			Debug.Log("colidiu");
			Destroy(this.gameObject);
				}
	}
}
