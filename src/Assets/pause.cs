using UnityEngine;

public class pause : MonoBehaviour {
	public GameObject pauseTela;
	private bool estaPausado;
	// Use this for initialization
	void Start () {
	}

	void Pause(){
		Time.timeScale = 0.0f;
	}

	void UnPause(){
		Time.timeScale = 1.0f;
	}

	// Update is called once per frame
	void Update () {

		// P or Escape toggles. Pausing sets timeScale 0, which stops FixedUpdate and scaled
		// deltaTime.
		if (Input.GetKeyDown(KeyCode.P)|| Input.GetKeyDown(KeyCode.Escape)) {
			estaPausado = !estaPausado;
			if(estaPausado){
				pauseTela.SetActive(true);
				Pause();
			}else{

				pauseTela.SetActive(false);
				UnPause();
			}
		}
	}
}
