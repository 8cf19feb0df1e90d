/*
 * Picks up the pacifier on a click. It plays clickedObject once, sets BeenClicked and holds move
 * true for 0.5 seconds. During that time, actionOnClick writes inventory slot 5 and hides the
 * renderer. Then used stops Update and the collider is disabled. BeenClicked unlocks the cradle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class pacifierScript : MonoBehaviour {

	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	
	public bool move;
	
	public bool used;
	
	public AudioClip clickedObject;
	
	public pacifierScript() 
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
			
			// Requiring move as well as BeenClicked means slot 5 is written only during the
			// half-second window.
			if (BeenClicked && move)
				actionOnClick ();
			
		}
	}
	public virtual void actionOnClick() 
	{
		GameObject setting = GameObject.Find ("babySetting");
		((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventory [5] = 1;
		renderer.enabled = false;
	}
	
	public virtual IEnumerator Click()
	{
		if(Input.GetMouseButtonDown(0) )
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
			Physics.Raycast(ray,out hit,1000);
			
			if(hit.collider != null && hit.collider.tag == "pacifier")
			{
				// Nothing guards this line, so a second hit within the half-second window plays
				// the sound again and starts another wait.
				audio.PlayOneShot(clickedObject);
				BeenClicked = true;
				
				move = true;
				
				yield return new WaitForSeconds(0.5f);
				move = false;
				
				used = true;
				
				GameObject pacifier = GameObject.Find("pacifier");
				// Once the collider is disabled, later raycasts no longer hit the pacifier.
				pacifier.collider.enabled = false;
			}
		}
		
	}


}
