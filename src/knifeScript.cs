/*
 * Picks up the knife when the knife tag is clicked. Update starts Click each frame until used, and
 * while BeenClicked is set actionOnClick marks inventory slot 4 in setting3Script. There is no
 * Start here, and the renderer is left as it is.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class knifeScript : MonoBehaviour {
	
	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	public bool used;
	
	
	
	public void Update () {
		canClick = !used;
		if (canClick){
			StartCoroutine( Click() );
			if (BeenClicked)
				actionOnClick();
			}
		}
	
	public void actionOnClick ()
{
		GameObject setting = GameObject.Find ("Setting");
		(setting.GetComponent(typeof(setting3Script)) as setting3Script).inventory[4] = 1;
	
}
	
	public IEnumerator Click()
{
		if(Input.GetMouseButtonDown(0)) 
	{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Cast a ray straight out.
			Physics.Raycast(ray, out hit, 100);
					
			if(hit.collider != null && hit.collider.tag == "knife")
		{
				BeenClicked = true;
				yield return new WaitForSeconds(3);
				used = true;
			}
		}
}
}
