/*
 * A door that opens once all three baby keys have been clicked and inventory slots 0 to 2 are
 * selected together. Until canClick holds, a click on the door only shows a hint. When it holds,
 * Click marks BeenClicked, pauses the clock, and takes 350 points if the cradle still cries. For 3
 * seconds, move lets actionOnClick slide the door, and then used is set, which babySettingScript
 * reads to finish the level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class babydoorScript : MonoBehaviour {
	
	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;

	public bool move;

	public bool used;

	// Use this for initialization
	public virtual void Start () 
	{
		// requiresItem is never cleared in this class, so the selection check below runs every
		// frame.
		requiresItem = true;
		move = false;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{

		GameObject key1 = GameObject.Find ("babykey1");
		GameObject key2 = GameObject.Find ("babykey2");
		GameObject key3 = GameObject.Find ("babykey3");

		// Including used makes canClick false after the door has opened, so later clicks fall back
		// to the keyhole hint.
		canClick = ((babykey1Script)key1.GetComponent (typeof(babykey1Script))).BeenClicked && ((babykey2Script)key2.GetComponent (typeof(babykey2Script))).BeenClicked && ((babykey3Script)key3.GetComponent (typeof(babykey3Script))).BeenClicked && !used;

		if(!canClick)
			badClick ();
		
		if (requiresItem) 
		{
		
			GameObject setting = GameObject.Find ("babySetting");
			
			// All three key slots (0, 1 and 2) must be selected at the same time; with only two
			// selected the door stays shut.
			bool itemsSelected = ((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventoryClick[0] == 1 && ((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventoryClick[1] == 1 && ((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventoryClick[2] == 1;
			if(itemsSelected && canClick)
			{
				// A coroutine starts each frame but does nothing unless the mouse went down that
				// frame. BeenClicked stops a second click from repeating the penalty.
				StartCoroutine (Click ());
				
				// Runs each frame of the 3-second window while the keys stay selected. The door
				// moves Time.deltaTime units per frame along the camera's right, about 3 units in
				// total.
				if(BeenClicked && move)
					actionOnClick();
			}
		}
	}
	public virtual void actionOnClick() 
	{
		
		transform.Translate (Vector3.right * Time.deltaTime,Camera.main.transform);
	}
	
	public virtual IEnumerator Click()
	{
		if(Input.GetMouseButtonDown(0) )
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
			Physics.Raycast(ray,out hit,1000);

			if(hit.collider != null && hit.collider.tag == "babydoor" && !BeenClicked)
			{
				BeenClicked = true;

				GameObject clock = GameObject.Find ("babySetting");
				((clockScript)clock.GetComponent (typeof(clockScript))).clockIsPaused = true;

				move = true;

				GameObject cradle = GameObject.Find ("cradle");
				// The 350-point penalty applies only while the cradle's noCry is false, that is,
				// before all three calming items were delivered.
				if(!((rockingscript)cradle.GetComponent(typeof(rockingscript))).noCry)
					((clockScript)clock.GetComponent (typeof(clockScript))).points -= 350;
				yield return new WaitForSeconds(3);
				move = false;
				used = true;
			
			}
		}

	}

	/// <summary>
	/// When the door is clicked before it can open, this writes a hint into the shared textTho
	/// label. Its ray reaches 100 units.
	/// </summary>
	public virtual void badClick()
	{
		if(Input.GetMouseButtonDown(0) )
		{
			RaycastHit hit= new RaycastHit();
			Ray ray= Camera.main.ScreenPointToRay(Input.mousePosition);	
			Physics.Raycast(ray,out hit,100);
			
			if(hit.collider != null && hit.collider.tag == "babydoor")
			{	

				GameObject setting = GameObject.Find ("babySetting");
				GUIText text = ((babySettingScript)setting.GetComponent (typeof(babySettingScript))).textTho;

				text.text = "There are 3 keyholes here";

			}
		}
		
	}

}
