/*
 * Key 1 can be clicked only after the bottle has been clicked. A hit sets BeenClicked. From then
 * on, actionOnClick runs each frame, filling inventory slot 0 and hiding the key. After 3 seconds,
 * used turns canClick off. The door reads BeenClicked.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class babykey1Script : MonoBehaviour {

	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;

	public bool used;

	// Use this for initialization
	public virtual void Start () 
	{
		renderer.enabled = true;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		GameObject bottle = GameObject.Find ("bottle");
		
		
		// canClick stays false until bottleScript.BeenClicked is true, so clicks on this key are
		// ignored before then.
		canClick = ((bottleScript)bottle.GetComponent (typeof(bottleScript))).BeenClicked && !used;



		if (canClick) 
		{
			
			StartCoroutine (Click ());
			
			if (BeenClicked)
				actionOnClick ();
			
		}
	}
	
	/// <summary>
	/// Runs on every frame of the 3-second window; each run writes the same 1 into slot 0.
	/// </summary>
	public virtual void actionOnClick() 
	{
		GameObject setting = GameObject.Find ("babySetting");
		((babySettingScript)setting.GetComponent (typeof(babySettingScript))).inventory [0] = 1;
		renderer.enabled = false;
	}
	
	public virtual IEnumerator Click()
	{
		if(Input.GetMouseButtonDown(0) )
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
			Physics.Raycast(ray,out hit,1000);
			
			if(hit.collider != null && hit.collider.tag == "babykey1")
			{
				BeenClicked = true;
				// used is set only after the wait, which ends the canClick window and stops
				// further work in Update.
				yield return new WaitForSeconds(3);
				used = true;
				
			}
		}
		
	}
}
