/*
 * Pulls the carpet back once. A click on the carpet tag sets BeenClicked and move, and while move
 * is true Update calls actionOnClick each frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class carpetScript : MonoBehaviour {
	
	public carpetScript(){
		canClick = true;
	}

	public void Start () {
		move = false;
}

	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	public bool move;
	public bool used;
	
	
	
	public void Update () {
		canClick = !used;
		if (canClick){
			StartCoroutine( Click() );
			if (BeenClicked && move)
				actionOnClick( );
			}
		}
			
	
	public IEnumerator Click()
{
		if(Input.GetMouseButtonDown(0)) 
	{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Cast a ray straight out.
			Physics.Raycast(ray, out hit, 100);
					
			if(hit.collider != null && hit.collider.tag == "carpet")
		{
				BeenClicked = true;
				move = true;
				// The carpet moves for one second rather than three; after that, used stops
				// further clicks.
				yield return new WaitForSeconds(1);
				move = false;
				used = true;
			}
		}
}
	
	public void actionOnClick ()
{
	// A quarter unit per second for one second moves it about 0.25 units toward the camera.
	this.transform.Translate(-Vector3.forward * Time.deltaTime * .25f, Camera.main.transform);
}
}
