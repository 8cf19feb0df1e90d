/*
 * Holds the baby scene's six-slot inventory and draws it as a row of buttons. In each slot,
 * inventory marks an item as held (1) and inventoryClick marks it as selected. The pickup scripts
 * write inventory through GameObject.Find("babySetting"), and the door and cradle read
 * inventoryClick. Each frame, Update ends the scene through the door or through the clockScript on
 * this object, then rebuilds the selected-items label. The slots are 0 black key, 1 silver key, 2
 * gold key, 3 bottle, 4 diaper and 5 pacifier.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class babySettingScript : MonoBehaviour {

	public List<int> inventory;
	public List<int> inventoryClick;

	public bool solved;

	public GUIStyle style;

	public bool started;

	public int saved;

	public GUIText textInv;
	public GUIText textTho;

	// Use this for initialization
	public virtual void Start () 
	{
		// Appends six zeros to each list, so slots 0 to 5 hold the zeros only if both lists start
		// empty.
		for (int i = 0; i < 6; i++) 
		{
			inventory.Add (0);
			inventoryClick.Add (0);
		}
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		GameObject door = GameObject.Find ("door");
		// The door sets used once its 3-second opening coroutine ends; solved then stays true and
		// the next line requests Level3Story.
		if (((babydoorScript)door.GetComponent (typeof(babydoorScript))).used)
						solved = true;

		if (solved)Application.LoadLevel ("Level3Story");

		GameObject clock = GameObject.Find ("babySetting");
		// The clockScript that is read here lives on this same babySetting object.
		if (((clockScript)clock.GetComponent(typeof(clockScript))).hasLost)
						Application.LoadLevel ("Die in Level");

		// The label is rebuilt from scratch each frame so that deselected items drop out. For
		// example, slots 0 and 3 selected give "Items Selected: Black Key: Bottle".
		textInv.text = "Items Selected";
		if (inventoryClick [0] == 1)textInv.text += ": Black Key";
		if (inventoryClick [1] == 1)textInv.text += ": Silver Key ";
		if (inventoryClick [2] == 1)textInv.text += ": Gold Key";
		if (inventoryClick [3] == 1)textInv.text += ": Bottle";
		if (inventoryClick [4] == 1)textInv.text += ": Diaper";
		if (inventoryClick [5] == 1)textInv.text += ": Pacifier";

	}
	public virtual void OnGUI ()
	{ 
		GUILayout.BeginArea (new Rect (0, 0, Screen.width, Screen.height)); 
		
		BuildScreen ();
		
		GUILayout.EndArea (); 
	}
	public virtual void BuildScreen ()
	{
		
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		
		for (int i = 0; i < 6; i++)
		{
			
			// The drawer is looked up once per slot on every GUI event; while its move flag is
			// true, every slot button is disabled.
			GameObject drawer = GameObject.Find ("drawer");
			bool move = ((drawerScript)drawer.GetComponent (typeof(drawerScript))).move;

			if(inventory[i] == 0 || move)
				GUI.enabled = false;
			else
				GUI.enabled = true; 

				string showImage = null;
				// A held but unselected item shows a plain image, and all three keys share one. A
				// held and selected item shows its own image, and an empty slot shows "empty".
				if (inventoryClick [i] == 0 && inventory [i] == 1) {
		
						if (i < 3)
								showImage = "keyNotSelected";
						else if (i == 5)
								showImage = "b";
						else if (i == 3)
								showImage = "bottleNotSelected";
						else if (i == 4)
								showImage = "diaperNotSelected";

				} else if (inventoryClick [i] == 1 && inventory [i] == 1) {
	
						if (i == 2)
								showImage = "goldKeySelected";
						else if (i == 0)
								showImage = "blackKeySelected";
						else if (i == 1)
								showImage = "silverKeySelected";
						else if (i == 5)
								showImage = "pacifierSelected";
						else if (i == 3)
								showImage = "bottleSelected";
						else if (i == 4)
								showImage = "diaperSelected";

				} else 
						showImage = "empty";
			


			// Each slot button is 100 pixels wide, and a click toggles that slot's selection.
			if (GUILayout.Button((Texture)Resources.Load(showImage), GUILayout.Width(100))) {  
				SelectItem(i);
			}
		}
		
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		

	}

	/// <summary>
	/// Flips the slot between 0 and 1; any value other than 0 becomes 0.
	/// </summary>
	public virtual void SelectItem(int i)
	{
		if (inventoryClick [i] == 0) 
		    inventoryClick [i] = 1; 
		else 
			inventoryClick [i] = 0;

	}
}
