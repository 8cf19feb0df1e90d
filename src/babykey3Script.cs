/*
 * Key 3 becomes clickable once the drawer has been clicked. A hit sets BeenClicked. From then on,
 * actionOnClick runs each frame, filling inventory slot 2 and hiding the key. After 3 seconds,
 * used turns canClick off. The door reads BeenClicked.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class babykey3Script : MonoBehaviour {

	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	
	public bool used;
	public virtual void Start () 
	{
		renderer.enabled = true;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		GameObject drawer = GameObject.Find("drawer");
		
		
		// canClick stays false until drawerScript.BeenClicked is true, that is, until the drawer
		// has started opening.
		canClick = ((drawerScript)drawer.GetComponent (typeof(drawerScript))).BeenClicked && !used;
		
		
		
		if (canClick) 
		{
			
			StartCoroutine (Click ());
			
			if (BeenClicked)
				actionOnClick ();
			
		}
	}
	
	/// <summary>
	/// Runs on every frame of the 3-second window; each run writes the same 1 into slot 2.
	/// </summary>
	public virtual void actionOnClick() 
	{
		GameObject setting = GameObject.Find ("babySetting");
		((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventory [2] = 1;
		renderer.enabled = false;
	}
	
	public virtual IEnumerator Click()
	{
		if(Input.GetMouseButtonDown(0) )
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
			Physics.Raycast(ray,out hit,1000);
			
			if(hit.collider != null && hit.collider.tag == "babykey3")
			{
				BeenClicked = true;
				// used is set only after the wait, which ends the window in which Update calls
				// actionOnClick.
				yield return new WaitForSeconds(3);
				used = true;
				
			}
		}
		
	}
}
