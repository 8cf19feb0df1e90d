/*
 * Drives the door tagged doorGood, the exit that adds points. Each frame Update re-reads whether
 * blackKey, silverKey, goldKey, box2 and barrel1 have been clicked and whether inventory slots 0,
 * 1 and 2 are selected in setting3Script. Only then does a click reach Click, which adds 500
 * points, pauses the clock and slides the door left for three seconds. badClick runs separately to
 * show a hint, and used ends both paths and makes setting3Script load the escape level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class goodDoorScript : MonoBehaviour {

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
		GameObject blackKey = GameObject.Find ("blackKey");
		GameObject silverKey = GameObject.Find ("silverKey");
		GameObject goldKey = GameObject.Find ("goldKey");
		GameObject box2 = GameObject.Find ("box2");
		GameObject barrel1 = GameObject.Find ("barrel1");
		canClick = (blackKey.GetComponent(typeof(blackKeyScript)) as blackKeyScript).BeenClicked && 
			(silverKey.GetComponent(typeof(silverKeyScript)) as silverKeyScript).BeenClicked &&
				(goldKey.GetComponent(typeof(goldKeyScript)) as goldKeyScript).BeenClicked &&
					(box2.GetComponent(typeof(box2Script)) as box2Script).BeenClicked &&
						(barrel1.GetComponent(typeof(barrel1Script)) as barrel1Script).BeenClicked && !used;
		// Runs before any item check, so clicking the door with the wrong items still shows the
		// hint; it stops once used is set.
		if (!used) badClick();
		if (requiresItem){
			GameObject setting = GameObject.Find ("Setting");
			// Slots 0, 1 and 2, which setting3Script's header lists as gold, silver and black,
			// must all be toggled on. Also selecting the red key or the knife does not block this.
			bool keyClicked = ((setting.GetComponent(typeof(setting3Script)) as setting3Script).inventoryClick[0] == 1) 
				&& ((setting.GetComponent(typeof(setting3Script)) as setting3Script).inventoryClick[1] == 1)
					&& ((setting.GetComponent(typeof(setting3Script)) as setting3Script).inventoryClick[2] == 1);
			if (keyClicked){
				if (canClick){
				Debug.Log("dtfhjgvhkblkgcfgjhkvl");
				StartCoroutine( Click() );
				if (BeenClicked && move)
					actionOnClick( );
				}
			}
		}
			
}

	
	
	
	public void actionOnClick ()
{
	// Three units per second during the three-second wait moves the door about 9 units left in
	// camera space.
	this.transform.Translate(Vector3.left * Time.deltaTime * 3, Camera.main.transform);
}
	public IEnumerator Click()
{
		if(Input.GetMouseButtonDown(0)) 
	{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Cast a ray straight out.
			Physics.Raycast(ray, out hit, 1000);
					
			// The ray here and in badClick reaches 1000 units, while the other clickable objects
			// use 100.
			if(hit.collider != null && hit.collider.tag == "doorGood" && !BeenClicked)
		{
				BeenClicked = true;
				GameObject clock = GameObject.Find ("Setting");
				(clock.GetComponent(typeof(clockScript)) as clockScript).points = (clock.GetComponent(typeof(clockScript)) as clockScript).points + 500;
				(clock.GetComponent(typeof(clockScript)) as clockScript).clockIsPaused = true;
				move = true;
				// used is set only after the wait; BeenClicked keeps another click within three
				// seconds from adding a further 500.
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
			Physics.Raycast(ray, out hit, 1000);
					
			if(hit.collider != null && hit.collider.tag == "doorGood")
		{
				GameObject setting = GameObject.Find ("Setting");
				GUIText thought = (setting.GetComponent(typeof(setting3Script)) as setting3Script).textTho;
				thought.text = "There are 3 colored keyholes here";
						
			}
		}
}
}
