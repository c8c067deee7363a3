using UnityEngine;

public class ligaFinal : MonoBehaviour {


	/// <summary>
	/// Static so submarino can read it. It is reset whenever this component starts.
	/// </summary>
	public static bool persoEntrou;
	// Use this for initialization
	void Start () {
		persoEntrou = false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		if(other.name == "mergulhador"){
			persoEntrou = true;
			Debug.Log("mergulhador encontrado" + persoEntrou);
		}
	}
}
