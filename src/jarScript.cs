/*
 * Hides the jar when it is clicked. Click sets BeenClicked and, 3 seconds later, used. In between,
 * Update hides the renderer each frame. The inventory is not changed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class jarScript : MonoBehaviour {


	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	
	public bool used;
	
	// Update is called once per frame
	public virtual void Update () 
	{
		
		canClick = !used;
		
		if (canClick) 
		{
			StartCoroutine (Click ());
			// Keeps hiding the renderer every frame until used ends the canClick window.
			if (BeenClicked)
				actionOnClick ();
			
		}
	}
	



	public virtual void actionOnClick() 
	{
		renderer.enabled = false;
	}

	public virtual IEnumerator Click()
	{
		if(Input.GetMouseButtonDown(0) )
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
			Physics.Raycast(ray,out hit,1000);
			
			if(hit.collider != null && hit.collider.tag == "jar")
			{
				BeenClicked = true;
				yield return new WaitForSeconds(3);
				// After used, Update skips Click, so further clicks on the jar have no effect.
				used = true;
				
			}
		}
		
	}
}
