using UnityEngine;

[System.Serializable]
public class Instructions2 : MonoBehaviour {
	
	/*
	 * This C# script allows a new scene to be loaded upon clicking the mouse.
	 */


	//format button sizes
	public GUISkin customSkin;
	public int buttonW = 100;
	public int buttonH = 50;
	
	public float halfScreenW;
	public float halfButtonW;

	
	// Use this for initialization
	void Start () {

		// Screen.width is an int, so this halves with integer division before storing as float: a
		// width of 1025 gives 512.
		halfScreenW = Screen.width / 2;
		// Integer division as well: a buttonW of 101 gives 50.
		halfButtonW = buttonW / 2;

	}
	
	// Update is called once per frame
	//****************************************
	void Update () 
	{
		//upon mouse click, load level2
		if(Input.GetMouseButtonDown(0))
						Application.LoadLevel("level2");
	}



	

}
