/*
 * Drives the door tagged doorBad. Each frame Update re-reads the BeenClicked flags of blackKey,
 * chainMan and goldKey and the items selected in setting3Script. When all of them hold, a click
 * runs Click, which takes 500 points off the score, pauses the clock and slides the door for three
 * seconds. Once used turns true, setting3Script loads the escape level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class badDoorScript : MonoBehaviour {
	
	public void Start () {
		requiresItem = true;
		move = false;
}
	
	
	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	public bool move;
	public bool used;

	
	
	
	public void Update () {
		GameObject blackKey = GameObject.Find("blackKey");
		GameObject chainGuy = GameObject.Find ("chainMan");
		GameObject goldKey = GameObject.Find ("goldKey");
		canClick = (blackKey.GetComponent(typeof(blackKeyScript)) as blackKeyScript).BeenClicked && 
			(chainGuy.GetComponent(typeof(manScript)) as manScript).BeenClicked &&
				(goldKey.GetComponent(typeof(goldKeyScript)) as goldKeyScript).BeenClicked && !used;
		// Runs on every frame until used is set, whatever items are held, so any click on the door
		// shows the keyhole hint, including the click that opens it.
		if (!used) badClick();
		if (requiresItem == true){
			GameObject setting = GameObject.Find ("Setting");
			// Slot numbers follow setting3Script's header: 0 is gold, 3 is red and 2 is black. All
			// three must be toggled on in the item bar; other selected items do not block this.
			bool keyClicked = ((setting.GetComponent(typeof(setting3Script)) as setting3Script).inventoryClick[0] == 1) 
				&& ((setting.GetComponent(typeof(setting3Script)) as setting3Script).inventoryClick[3] == 1)
					&& ((setting.GetComponent(typeof(setting3Script)) as setting3Script).inventoryClick[2] == 1);
			if (keyClicked) { 
				if (canClick){
				StartCoroutine( Click() );
				if (BeenClicked && move)
					actionOnClick( );
				}
			}
		}
			
}
	

	public void actionOnClick ()
{
	// Called on every frame while move is true. At one unit per second in camera space, the
	// three-second wait moves the door about 3 units right.
	this.transform.Translate(Vector3.right * Time.deltaTime, Camera.main.transform);
	
}
	public IEnumerator Click()
{
		if(Input.GetMouseButtonDown(0)) 
	{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Cast a ray straight out.
			Physics.Raycast(ray, out hit, 100);
					
			if(hit.collider != null && hit.collider.tag == "doorBad" && !BeenClicked)
		{
				BeenClicked = true;
				GameObject clock = GameObject.Find ("Setting");
				(clock.GetComponent(typeof(clockScript)) as clockScript).points = (clock.GetComponent(typeof(clockScript)) as clockScript).points - 500;
				(clock.GetComponent(typeof(clockScript)) as clockScript).clockIsPaused = true;
				move = true;
				// used is set only after the wait, so Update keeps starting coroutines for three
				// seconds; BeenClicked keeps a second click in that time from deducting another 500.
				yield return new WaitForSeconds(3);
				move = false;
				used = true;
			}
		}
}
	public void badClick()
{
		if(Input.GetMouseButtonDown(0)) 
	{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Cast a ray straight out.
			Physics.Raycast(ray, out hit, 100);
					
			if(hit.collider != null && hit.collider.tag == "doorBad")
		{
				GameObject setting = GameObject.Find ("Setting");
				GUIText thought = (setting.GetComponent(typeof(setting3Script)) as setting3Script).textTho;
				thought.text = "There are 3 colored keyholes here";
						
			}
		}
}
}
