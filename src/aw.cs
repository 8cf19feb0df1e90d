/*
 * Shows the opening story text on each GUI pass using the assigned skin, and a left mouse press
 * anywhere loads the "startscreen" scene.
 */
using UnityEngine;

[System.Serializable]
public
class aw : MonoBehaviour {

public string texts;
public int windowID;
public Rect textArea  =  new Rect ( (Screen.width / 2), (Screen.height /2 ), 100, 100 ); 
public GUISkin guiSkin;


public virtual void Update () { 
    // GetMouseButtonDown is true only on the frame the button goes down, so holding the button
    // makes one load request.
    if (Input.GetMouseButtonDown(0))
    	Application.LoadLevel("startscreen");
}

public virtual void Start () {
    
}

public virtual void OnGUI () { 
    	GUI.skin = guiSkin;
        texts = "Welcome. you have been chosen. \n Failure to fully participate in this experiment will lead to your immediate extermination... so choose carefully. \n The two lives you see before you are in your hands, \n and you are entirely accountable for their deaths,\n if that is how you desire to play. \n You may choose to overlook that fact and escape the room alone, \n but you will be severly penalized. \n The clock is counting down... Good luck."; 
        GUI.Label (textArea, texts);
     }
     
}
