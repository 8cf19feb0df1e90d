/*
 * Runs the cradle: it tilts back and forth once per second and accepts the bottle, diaper and
 * pacifier when they are selected in the inventory. Each delivered item sets its flag, lowers
 * objectsRemaining, plays that item's sound and empties its slot. When all three flags are set,
 * the clock gains 500 points, and noCry mutes the cradle and spares the door's 350-point penalty.
 * A click on the crib also shows how many items remain.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rockingscript : MonoBehaviour {

	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	
	public bool move;
	
	public bool used;
	
	/// <summary>
	/// Set when all three items have been delivered; babydoorScript reads it to skip its penalty.
	/// </summary>
	public bool noCry;

	/// <summary>
	/// One flag each for the bottle, diaper and pacifier. They are reset after the bonus, and
	/// requiresItem false then stops further deliveries, so the bonus is paid once.
	/// </summary>
	public bool item1;
	public bool item2;
	public bool item3;

	/// <summary>
	/// Set to 3 in Start and lowered by 1 for each delivered item; it feeds the hint text.
	/// </summary>
	public float objectsRemaining;

	public GUIText Text;

	/// <summary>
	/// Its parity picks the tilt direction. Starting at 2 makes the first tilt +0.025.
	/// </summary>
	public int counter;
	
	public rockingscript() 
	{ 
		counter = 2; 
	} 

	// Use this for initialization
	public virtual void Start () 
	{
		// rockWait and rock start each other, so the rocking cycle keeps running while the
		// component's coroutines run.
		StartCoroutine ( rockWait());
		objectsRemaining = 3;
		requiresItem = true;

	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		GameObject diaper = GameObject.Find ("diaper2");
		GameObject pacifier = GameObject.Find ("pacifier");
		GameObject bottle = GameObject.Find ("bottle");

		// Any one of the three pickups having been clicked is enough to open the cradle to clicks.
		canClick = (((diaperScript)diaper.GetComponent (typeof(diaperScript))).BeenClicked || ((pacifierScript)pacifier.GetComponent (typeof(pacifierScript))).BeenClicked || ((bottleScript)bottle.GetComponent (typeof(bottleScript))).BeenClicked) && !used;

		// Muting is reapplied every frame, so the unmute that Click does after half a second is
		// overridden on the next frame.
		if (noCry)
						audio.mute = true;


		// Fires in the frame after the third item is delivered. For example, a click with all
		// three selected sets every flag at once, giving 500 points and leaving objectsRemaining
		// at 0.
		if (item1 && item2 && item3) {
			
				requiresItem = false;
				GameObject setting = GameObject.Find ("babySetting");
				((clockScript)setting.GetComponent (typeof(clockScript))).points += 500;
				noCry = true;
			item1 = item2 = item3 = false;

		}

		// badClick runs before Click in the same frame, so a click that delivers an item shows the
		// earlier count. With a bottle selected, it shows 3 while objectsRemaining drops to 2.
		if (!used)
			badClick ();

		if (requiresItem) 
		{
			
			GameObject setting = GameObject.Find ("babySetting");
			
			// Whether the bottle, diaper and pacifier are selected in the inventory.
			bool itemClick1 = ((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventoryClick [3] == 1;
			bool itemClick2 = ((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventoryClick [4] == 1;
			bool itemClick3 = ((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventoryClick [5] == 1;

			                                                                  // At least one calming slot must be selected and a
			                                                                  // pickup must have been clicked; otherwise a crib
			                                                                  // click only shows the hint.
			                                                                  if ((itemClick1 || itemClick2 || itemClick3))
						if (canClick)
							StartCoroutine (Click ());
		}


		
	}


	/// <summary>
	/// rock() schedules the next wait before counter++ runs, so the increment affects the following
	/// cycle. Counter 2 tilts to +0.025, then 3 tilts to -0.025, and so on.
	/// </summary>
	public virtual IEnumerator rockWait()
	{
		yield return new WaitForSeconds(1);
		rock();


		counter++;

	}

	public virtual void rock()
	{
		// Writes the quaternion's raw x component rather than an Euler angle; even counts give
		// +0.025 and odd counts give -0.025.
		if(counter%2==0)
		{
			Quaternion rotation = transform.rotation;
			rotation.x = 0.025f;
			transform.rotation = rotation;


		}

		else
		{
			Quaternion rotation = transform.rotation;
			rotation.x = -0.025f;
			transform.rotation = rotation;
		}



		StartCoroutine(rockWait());

	}

	public virtual IEnumerator Click()
	{
		if(Input.GetMouseButtonDown(0) )
		{

			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
			Physics.Raycast(ray,out hit,1000);
			
			if(hit.collider != null && hit.collider.tag == "crib")
			{
				BeenClicked = true;
				
				
				GameObject bottle = GameObject.Find ("bottle");
				GameObject diaper = GameObject.Find ("diaper2");
				GameObject pacifier = GameObject.Find ("pacifier");

				GameObject setting = GameObject.Find ("babySetting");
				bool itemClick1 = ((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventoryClick [3] == 1;
				bool itemClick2 = ((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventoryClick [4] == 1;
				bool itemClick3 = ((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventoryClick [5] == 1;

				// Each selected item is consumed on its own. Zeroing both slots empties the item
				// and disables its button, and the cradle's own audio is muted while the item's
				// sound plays.
				if (itemClick1) {
					item1 = true;
					objectsRemaining -= 1;
					audio.mute = true;
					bottle.audio.Play ();
					((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventory [3] = 0;
					((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventoryClick [3] = 0;
				} 

				if (itemClick2) {
					item2 = true;
					audio.mute = true;
					diaper.audio.Play ();
					objectsRemaining -= 1;
					((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventory [4] = 0;
					((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventoryClick [4] = 0;
				} 

				if (itemClick3) {
					item3 = true;
					audio.mute = true;
					pacifier.audio.Play ();
					objectsRemaining -= 1;
					((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventory [5] = 0;
					((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventoryClick [5] = 0;
				}

				// Unmutes after half a second; once noCry is set, Update mutes the cradle again on
				// the next frame.
				yield return new WaitForSeconds(0.5f);
				audio.mute = false;
				
				
			}
		}
		
	}

	/// <summary>
	/// Fires on crib clicks whose ray hits within 100 units, whether or not any item is selected.
	/// </summary>
	public virtual void badClick()
	{
		if(Input.GetMouseButtonDown(0) )
		{
			RaycastHit hit= new RaycastHit();
			Ray ray= Camera.main.ScreenPointToRay(Input.mousePosition);	
			Physics.Raycast(ray,out hit,100);
			
			if(hit.collider != null && hit.collider.tag == "crib")
			{	


				GameObject setting = GameObject.Find ("babySetting");
				GUIText text = ((babySettingScript)setting.GetComponent (typeof(babySettingScript))).textTho;

				text.text ="I see " + objectsRemaining + " items that can calm a baby";

				if(objectsRemaining == 0)
					text.text = "The baby seems calm";


			}
		}
		
	}

	
}
