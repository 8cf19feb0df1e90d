/*
 * Loads the "credits" scene on the first left mouse press anywhere on screen, with no check of
 * what was clicked.
 */
using UnityEngine;

[System.Serializable]
public class Button : MonoBehaviour {
	
	public GUISkin customSkin;
	public int buttonW;
	public int buttonH;
	public float halfScreenW;
	public float halfButtonW;
	
	public Button() 
	{
		buttonW = 100;
		buttonH = 50;
	}
	public virtual void Start ()
	{
		halfScreenW= Screen.width/2;
		// This is integer division: the default 100 gives 50, and an odd width such as 101 would
		// also give 50.
		halfButtonW= buttonW/2;
	}
	
	public virtual void Update ()
	{
		if(Input.GetMouseButtonDown(0))
			Application.LoadLevel("credits");
	}
}
