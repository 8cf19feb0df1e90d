/*
 * Lets the gold key be collected at any time. Update starts Click each frame until used, a click
 * on the goldKey tag sets BeenClicked, and actionOnClick then marks inventory slot 0 of
 * setting3Script and hides the key. Both door scripts require this BeenClicked.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class goldKeyScript : MonoBehaviour {
	
	public void Start () {
		this.transform.renderer.enabled = true;
}

	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	public bool used;
	
	
	
	public void Update () {
		canClick = !used;
		if (canClick){
			StartCoroutine( Click() );
			if (BeenClicked)
				actionOnClick( );
			}
		}
	
	public void actionOnClick ()
{
		GameObject setting = GameObject.Find ("Setting");
		(setting.GetComponent(typeof(setting3Script)) as setting3Script).inventory[0] = 1;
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
					
			if(hit.collider != null && hit.collider.tag == "goldKey")
		{
				BeenClicked = true;
				yield return new WaitForSeconds(3);
				// actionOnClick runs every frame until this point.
				used = true;
			}
		}
}
}
