/*
 * Shows a story screen between levels. Each GUI pass applies the skin and draws a fixed narrative
 * text, and any left mouse press loads the "startscreen" scene.
 */
using UnityEngine;

[System.Serializable]
public
class Level2Story : MonoBehaviour {

public string texts;
public int windowID;
/// <summary>
/// The top-left corner is the screen centre when the component is created, so the 100 by 100 label
/// extends right and down from there.
/// </summary>
public Rect textArea  =  new Rect ( (Screen.width / 2), (Screen.height /2 ), 100, 100 ); 
public GUISkin guiSkin;


public virtual void Update () { 
    if (Input.GetMouseButtonDown(0))
    	Application.LoadLevel("startscreen");
}

public virtual void Start () {
    
}

public virtual void OnGUI () { 
    	GUI.skin = guiSkin;
        texts = "What an interesting outcome. \n I didn’t know your mind worked like that… \n Now, stop this baby from crying. You’re not its mother, but you can be creative. \n Settle the baby with items hidden around the room,\n and find the keys necessary for you to move forward.\n To progress. To advance. To escape? \n Unlikely, in your case. Good luck.”"; 
        GUI.Label (textArea, texts);
     }
     
}
