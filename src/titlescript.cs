using UnityEngine;

[System.Serializable]
public class titlescript : MonoBehaviour {

	/*
	 * This C# script formats the title menu and allows the user to proceed to the instructions screen.
	 */

	//format button sizes
	public GUISkin customSkin;
	public int buttonW = 100;
	public int buttonH = 50;
	
	public float halfScreenW;
	public float halfButtonW;
	
	
	// Use this for initialization
	void Start () {
		
		halfScreenW = Screen.width / 2;
		halfButtonW = buttonW / 2;




	
	}
	
	//Title screen
	//************
	void OnGUI () {
		// The skin must be set before the button is drawn for it to take effect.
		GUI.skin = customSkin;

		//brings user to the instructions menu
		if(GUI.Button(new Rect(halfScreenW - halfButtonW - 60, 0, 500,500), "") )
         Application.LoadLevel("instructions");
	}


	
	
}
