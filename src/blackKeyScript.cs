/*
 * Makes the black key collectable only after box1 has been clicked. Update polls
 * box1Script.BeenClicked, Click registers a left click on the blackKey tag, and actionOnClick
 * marks inventory slot 2 in setting3Script and hides the key. Both door scripts read this
 * BeenClicked.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class blackKeyScript : MonoBehaviour {
	
	public void Start () {
		this.transform.renderer.enabled = true;
}

	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	public bool used;
	
	
	
	public void Update () {
		GameObject box1 = GameObject.Find("box1");
		canClick = (box1.GetComponent(typeof(box1Script)) as box1Script).BeenClicked && !used;
		if (canClick){
			StartCoroutine( Click() );
			if (BeenClicked)
				actionOnClick( );
			}
		}
	
	public void actionOnClick ()
{
		GameObject setting = GameObject.Find ("Setting");
		(setting.GetComponent(typeof(setting3Script)) as setting3Script).inventory[2] = 1;
		this.transform.renderer.enabled = false;
	
}
	
	public IEnumerator Click()
{
		if(Input.GetMouseButtonDown(0)) 
	{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Cast a ray straight out.
			Physics.Raycast(ray, out hit, 100);
					
			if(hit.collider != null && hit.collider.tag == "blackKey")
		{
				BeenClicked = true;
				yield return new WaitForSeconds(3);
				// Until this is set, actionOnClick repeats every frame and rewrites slot 2 with
				// the same value.
				used = true;
			}
		}
}
}
