using UnityEngine;
using System.Collections;

/*
 * This C# script loads the credits scene upon a mouse click.
 */


[System.Serializable]
public class creditScript : MonoBehaviour {
	
	//format button sizes
	public GUISkin customSkin;
	public int buttonW = 100;
	public int buttonH = 50;
	
	public float halfScreenW;
	public float halfButtonW;

	
	// Use this for initialization
	void Start () {

		// Screen.width is an int, so this halves with integer division: a width of 1025 gives 512.
		halfScreenW = Screen.width / 2;
		// Integer division as well: a buttonW of 101 gives 50.
		halfButtonW = buttonW / 2;
		StartCoroutine(yieldScreen());

	}
	
	// Update is called once per frame
	//****************************************
	void Update () {
		
		//Load the credits scene if mouseclick
		if(Input.GetMouseButtonDown(0))
						Application.LoadLevel("credits");
		
	}

	//yield the screen
	//****************
	IEnumerator yieldScreen()
	{
		// Waits thirty seconds of scaled game time before loading the credits scene.
		yield return new WaitForSeconds(30);
		Application.LoadLevel("credits");
	}
}
