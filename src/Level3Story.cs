/*
 * Shows the final-level story text with the assigned skin on every GUI pass, and returns to the
 * "startscreen" scene on any left mouse press.
 */
using UnityEngine;

[System.Serializable]
public
class Level3Story : MonoBehaviour {

public string texts;
public int windowID;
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
        // Reassigned on every GUI pass, so a value set on texts in the inspector is overwritten
        // before drawing.
        texts = "You’re not doing too badly at all. \n This is your final test. \n Which is more important to you—the person in front of you or your own survival? \n If you escape, this innocent life will end… \n unless you look beyond the obvious and try to find another way. \n The keys, as from before, remain the same. Good luck."; 
        GUI.Label (textArea, texts);
     }
     
}
