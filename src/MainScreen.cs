using UnityEngine;

public class MainScreen : MonoBehaviour {
	private GUITexture gui;

	void Start() {
		gui = this.GetComponent<GUITexture>();

		// On smaller screens, shows a 512 square centred on the object.
		if(Screen.height<1024 || Screen.width<1024) {
			gui.pixelInset = new Rect(-256,-256,512,512);
		}
	}
	
	// If the escape key is pressed, quit the application. Similarly,
	// if the left mouse button is pressed, load the main game level.
	
	void Update() {
		if(Input.GetKey(KeyCode.Escape)) {
			Application.Quit();
		}
		
		if(Input.GetMouseButton(0)) {
			Application.LoadLevel("Game");
		}
	}
}
