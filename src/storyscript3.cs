using UnityEngine;
using System.Collections;

[System.Serializable]
public class storyscript3 : MonoBehaviour {

	/*
	 * This C# script allows the user to proceed to the instructions3 menu upon a mouse click.
	 */
	
	
	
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
	void Update () 
	{
		
		//Next to instructions3 menu if mouseclick
		if(Input.GetMouseButtonDown(0))
			Application.LoadLevel("Instructions3");
		
	}
	
	//yieldscreen function
	//********************
	IEnumerator yieldScreen()
	{
		// Waits thirty seconds of scaled game time before moving on to the Instructions3 scene.
		yield return new WaitForSeconds(30);
		Application.LoadLevel("Instructions3");
	}
	
	
}
