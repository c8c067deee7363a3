/*
 * Button handlers for the menus: each level-loading handler also sets Time.timeScale back to 1 so
 * a scene left paused runs normally, and iniciar swaps the start panel for the difficulty panel.
 */
using UnityEngine;

public class menu : MonoBehaviour {

	public GameObject dificuldade;
	public GameObject menuIniciar;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void story(){
		Application.LoadLevel ("story");
		Time.timeScale = 1.0f;
	}

	public void iniciar(){
			
		menuIniciar.SetActive(false);
		dificuldade.SetActive(true);
		Time.timeScale = 1.0f;
	
	}


	public void play(){
		Application.LoadLevel ("Mergulhador");
		Time.timeScale = 1.0f;
	}

	public void medium(){
		Application.LoadLevel ("medium");
		Time.timeScale = 1.0f;
	}
	
	public void hard(){
		Application.LoadLevel ("hard");
		Time.timeScale = 1.0f;
	}
	public void veryHard(){
		Application.LoadLevel ("very hard");
		Time.timeScale = 1.0f;
	}

	/// <summary>
	/// Unlike the other handlers, this one leaves timeScale unchanged.
	/// </summary>
	public void pauseQuit(){
		Application.LoadLevel ("inicio");
	}

	public void quit(){
		Application.Quit ();
	}
}
