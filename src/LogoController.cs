using UnityEngine;

public class LogoController : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
	}
	
	void Start() {
		// Loads the Menu scene after 2 s; that scene must be in the build.
		Invoke ("MainMenu", 2f);
	}

	//	Comanda para voltar ao menu Principal
	void MainMenu () {

		Application.LoadLevel ("Menu");
	}
}
