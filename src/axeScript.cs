/*
 * Lets the player take the axe only after the safeDoor object's sdScript reports BeenClicked.
 * Update polls that flag each frame. A left click on the object tagged axe sets BeenClicked, and
 * actionOnClick then sets slot 3 of settingScript's inventory and hides the axe.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class axeScript : MonoBehaviour {

	public void Start () { 
		this.transform.renderer.enabled = true;
}

	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	public bool used;
	
	
	
	public void Update () {
		GameObject safeDoor = GameObject.Find ("safeDoor");
		canClick = (safeDoor.GetComponent(typeof(sdScript)) as sdScript).BeenClicked && !used;
		if (canClick){
			StartCoroutine( Click() );
			if (BeenClicked)
				actionOnClick( );
			}
		}
	
	public void actionOnClick ()
{
		GameObject setting = GameObject.Find ("Setting");
		(setting.GetComponent(typeof(settingScript)) as settingScript).inventory[3] = 1;
		this.transform.renderer.enabled = false;
	
}
	
	public IEnumerator Click()
{
		// Update starts this coroutine every frame, and it ends at once unless the left button
		// went down this frame.
		if(Input.GetMouseButtonDown(0)) 
	{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Cast a ray straight out.
			Physics.Raycast(ray, out hit, 100);
					
			if(hit.collider != null && hit.collider.tag == "axe")
		{
				BeenClicked = true;
				yield return new WaitForSeconds(3);
				// Until this runs, three seconds after the click, Update keeps calling
				// actionOnClick every frame.
				used = true;
			}
		}
}
}
