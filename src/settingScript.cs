/*
 * Runs the level's inventory and its win and lose checks from the "Setting" object, which also
 * holds clockScript. inventory marks which of four slots are held, and inventoryClick marks which
 * are toggled on. Key scripts fill inventory, the buttons built in OnGUI toggle inventoryClick,
 * and the door, victim and safe door scripts read it. Update loads the next scene when the door is
 * used or when the clock reports a loss.
 */
using UnityEngine;
using System;
using System.Collections.Generic;




[System.Serializable]
public
class Slot {
	public string img;
	
	public Slot (string img) {
		this.img = img;
	}
}

[System.Serializable]
public
class settingScript : MonoBehaviour{
	public List<int> inventory;
	public List<int> inventoryClick;
	
	public bool solved;		
	public GUIStyle style;
	
	public bool started; 
	
	public int saved;
	public AudioClip saved1;
	
	public GUIText textInv;
	public GUIText textTho;
	
	public virtual
	void Start () {
		// Slot indices 0 to 3 used across the scripts rely on these four entries being added at
		// start.
		for(var i = 0; i < 4; i++){
			inventory.Add(0);
			inventoryClick.Add(0);
		} 
		var clock = GameObject.Find("Setting");
		clock.GetComponent<clockScript>().clockIsPaused = false;
	}
	
	
	public virtual void Update () {
		var door = GameObject.Find("door");
		var used = door.GetComponent<doorScript>().used; 
		if(used == true)
			solved = true;
			
		var Setting = GameObject.Find("Setting");
		
		if(solved == true)
			Application.LoadLevel("Level2Story");
		if(Setting.GetComponent<clockScript>().hasLost == true)
			Application.LoadLevel("Die in Level");
			
		// Rebuilt every frame: with slots 0 and 3 selected, it reads "Items Selected: Gold Key:
		// Axe".
		textInv.text ="Items Selected";
		
		if(inventoryClick[0] == 1)
			textInv.text += ": Gold Key";
		if(inventoryClick[1]== 1)
			textInv.text += ": Silver Key ";
		if(inventoryClick[2]== 1)
			textInv.text += ": Black Key";
		if(inventoryClick[3] == 1)
			textInv.text += ": Axe";	

	}
	
	public virtual
	void OnGUI() {
		
	
		// Render the user interface (This will draw the slots)
		GUILayout.BeginArea (new Rect(0, 0, Screen.width, Screen.height));
		BuildScreen();
		GUILayout.EndArea();
	}
	
//	Function that builds the screen
	
	public virtual
	void BuildScreen () {
		
		GUILayout.BeginHorizontal(); // allign along the x-axis
		GUILayout.FlexibleSpace();	 // Centered on the screen
		
		for (var j = 0; j < 4; j++){
			
			string selectionImage;
			
			var sd = GameObject.Find("safeDoor");
			var hang = GameObject.Find("hangingMan");
			var door = GameObject.Find("door");
			
			var safeDoorMoving = sd.GetComponent<sdScript>().move;
			var hangingManMoving = hang.GetComponent<hangScript>().move;
			var doorMoving = door.GetComponent<doorScript>().move;
			
			// A slot button is disabled when its item is not held, or while the safe door, hanging
			// man or door is moving.
			if(inventory[j] == 0 || safeDoorMoving == true || hangingManMoving == true || doorMoving == true)
				GUI.enabled = false; 
			else 
				GUI.enabled = true;
			
			
			if(inventoryClick[j] == 0 && inventory[j]== 1){
				// Slots 0 to 2 share the unselected key image, and slot 3 uses the axe image.
				if(j < 3 )
					selectionImage = "keyNotSelected";
				else 
					selectionImage = "axeNotSelected";
			}
			else if (inventoryClick[j]== 1 && inventory[j]== 1){
					if(j == 0)
						selectionImage = "goldKeySelected";
					else if(j == 2)
						selectionImage = "blackKeySelected";
					else if(j == 1)
						selectionImage = "silverKeySelected";
					else 
						selectionImage = "axeSelected";
			}
			else selectionImage = "empty";
			
			
			
			// The texture is loaded by name from a Resources folder on each pass, and a click
			// toggles that slot.
			if(GUILayout.Button((Texture)Resources.Load(selectionImage), GUILayout.Width(100)) )
				SelectItem(j);
		}
		
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
	}
	
	public virtual
	void SelectItem(int j){
		// Any value other than 0 is reset to 0, so the slot flips between 0 and 1.
		if(inventoryClick[j]== 0){
			inventoryClick[j] = 1;
			
		}
		else {
			inventoryClick[j]= 0;
			
		}
	}


}
