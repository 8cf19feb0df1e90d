/*
 * A drawer that slides open once when it is clicked. Click sets BeenClicked and holds move for 3
 * seconds, then sets used and disables the collider. While move is on, actionOnClick shifts the
 * drawer each frame. BeenClicked unlocks key 3, and move disables the inventory buttons in
 * babySettingScript.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class drawerScript : MonoBehaviour {


	
	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	
	public bool move;
	
	public bool used;
	
	public drawerScript() 
	{ 
		canClick = true; 
	} 
	
	// Use this for initialization
	public virtual void Start () 
	{
		move = false;

	}
	
	// Update is called once per frame
	public virtual void Update () 
	{

		
		canClick = !used;

		
		if (canClick) 
		{
			StartCoroutine (Click ());	

			// Runs only inside the 3-second move window, after the click has registered.
			if (BeenClicked && move)
				actionOnClick ();
			
		}
	}



	public virtual IEnumerator Click()
	{
		if(Input.GetMouseButtonDown(0) )
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
			Physics.Raycast(ray,out hit,1000);
			
			if(hit.collider != null && hit.collider.tag == "drawer")
			{
				BeenClicked = true;
				
				move = true;
				
				yield return new WaitForSeconds(3);
				move = false;

				used = true;

				GameObject drawer = GameObject.Find("drawer");
				// Once the collider is disabled, the drawer can no longer be hit by raycasts.
				drawer.collider.enabled = false;
				
				
			}
		}
		
	}

	public virtual void actionOnClick() 
	{

		// Moves Time.deltaTime units per frame along the camera's right, about 3 units over the
		// 3-second window.
		transform.Translate (Vector3.right * Time.deltaTime,Camera.main.transform);
		
	}

}
