/*
 * Holds the shared inventory on the Setting object and ends the level. inventory records which of
 * five items were collected, and inventoryClick records which are toggled on. Item scripts write
 * inventory, and the door and man scripts read inventoryClick. Update switches scenes when a door
 * is used or the clock reports hasLost, and rebuilds the selected-items text. OnGUI draws one
 * button per slot, and each button toggles that slot's selection.
 */
using UnityEngine;
using System.Collections.Generic;
// 0 = goldKey
//1 = silverKey
//2 = blackKey
// 3 = redKey
// 4 = knife

[System.Serializable]
public class setting3Script : MonoBehaviour {
	public List<int> inventory;
	public List<int> inventoryClick;
	public bool solved;
	public GUIStyle style;
	public bool started;
	public int saved;
	public GUIText textInv;
	public GUIText textTho;
	public setting3Script(){
		saved = 1;
	}
	
	public void Start () {
		// Appends five zeros to each list. The indices 0 to 4 used elsewhere assume both lists are
		// empty before this runs.
		for (int i = 0; i < 5; i++){
			inventory.Add(0);
			inventoryClick.Add(0);
		}
		GameObject setting = GameObject.Find ("Setting");
		(setting.GetComponent(typeof(clockScript)) as clockScript).clockIsPaused = false;
}
	
	public void Update () { 
		GameObject goodD = GameObject.Find ("goodDoor");
		if ((goodD.GetComponent(typeof(goodDoorScript)) as goodDoorScript).used == true)
			solved = true;
		GameObject badD = GameObject.Find ("badDoor");
		if ((badD.GetComponent(typeof(badDoorScript)) as badDoorScript).used == true)
			solved = true;
		GameObject setting = GameObject.Find ("Setting");
		if (solved)
			Application.LoadLevel("Escaped!");
		if ((setting.GetComponent(typeof(clockScript)) as clockScript).hasLost)
			Application.LoadLevel ("loser");
		textInv.text = "Items Selected";
		if (inventoryClick[0] == 1)
			textInv.text += ": Gold Key";
		if (inventoryClick[1] == 1)
			textInv.text += ": Silver Key ";
		if (inventoryClick[2] == 1)
			textInv.text += ": Black Key";
		if (inventoryClick[3] == 1)
			textInv.text += ": Red Key";
		if (inventoryClick[4] == 1)
			textInv.text += ": Knife";
			
	}
	
	public void OnGUI(){
		GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
		BuildScreen();
		GUILayout.EndArea();
	}
	
	public void BuildScreen(){
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		for (int j = 0; j < 5; j++){
			string selectionImage = null;
			GameObject box1 = GameObject.Find ("box1");
			GameObject box2 = GameObject.Find ("box2");
			GameObject barrel1 = GameObject.Find ("barrel1");
			bool box1Moving = (box1.GetComponent(typeof(box1Script)) as box1Script).move;
			bool box2Moving = (box2.GetComponent(typeof(box2Script)) as box2Script).move;
			bool barrelMoving = (barrel1.GetComponent(typeof(barrel1Script)) as barrel1Script).move;
			// A slot's button is disabled while the slot is empty or while box1, box2 or barrel1
			// is sliding.
			if (inventory[j] == 0 || box1Moving || box2Moving || barrelMoving)
				GUI.enabled = false;
			else
				GUI.enabled = true;
			// For example, a collected but untoggled gold key shows KeyNotSelected and a toggled
			// one shows goldKeySelected. Any slot whose inventory value is 0 shows empty.
			if (inventoryClick[j ] == 0  && inventory[j] == 1){
				if (j < 4)
				selectionImage = "KeyNotSelected";
				else
					selectionImage = "knifeNotSelected";
			}
			else if (inventoryClick[j ] == 1  && inventory[j] == 1){
				if (j == 0)
					selectionImage = "goldKeySelected";
				else if (j == 2)
					selectionImage = "blackKeySelected";
				else if (j == 1)
					selectionImage = "silverKeySelected";
				else if (j == 3)
					selectionImage = "redKeySelected";
				else if (j == 4)
					selectionImage = "knifeSelected";
			}					
			else
				selectionImage = "empty";
			if(GUILayout.Button(Resources.Load(selectionImage) as Texture, GUILayout.Width (100)))
				SelectItem(j);
		}
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
	}
	/// <summary>
	/// Flips the slot between 0 and 1, so clicking a button twice leaves the item deselected.
	/// </summary>
	public void SelectItem(int j){
		if(inventoryClick[j] == 0)
			inventoryClick[j] = 1;
		else
			inventoryClick[j] = 0;
	}
}
