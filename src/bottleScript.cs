/*
 * Picks up the bottle on a click. Click sets BeenClicked and holds move true for 0.5 seconds.
 * During that time, actionOnClick writes inventory slot 3 and hides the renderer. Then used ends
 * Update's work and the collider is disabled. BeenClicked also unlocks key 1 and the cradle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class bottleScript : MonoBehaviour {

	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	
	public bool move;
	
	public bool used;
	
	
	public bottleScript() 
	{ 
		canClick = true; 
	} 
	
	// Update is called once per frame
	public virtual void Update () 
	{
		
		
		
		canClick = !used;
		
		if (canClick) 
		{
			
			StartCoroutine (Click ());	
			
			// Requiring move as well as BeenClicked means slot 3 is written only during the
			// half-second window.
			if (BeenClicked && move)
				actionOnClick ();
			
		}
	}
	public virtual void actionOnClick() 
	{
		GameObject setting = GameObject.Find ("babySetting");
		((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventory [3] = 1;
		renderer.enabled = false;
	}
	
	public virtual IEnumerator Click()
	{
		if(Input.GetMouseButtonDown(0) )
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
			Physics.Raycast(ray,out hit,1000);
			
			if(hit.collider != null && hit.collider.tag == "bottle")
			{
				BeenClicked = true;
				
				move = true;
				
				// A second hit during this half second starts another wait, so move can stay on
				// longer.
				yield return new WaitForSeconds(0.5f);
				move = false;
				
				used = true;
				
				GameObject bottle = GameObject.Find("bottle");
				// Once the collider is disabled, later raycasts no longer hit the bottle.
				bottle.collider.enabled = false;
				
				
			}
		}
		
	}
}
