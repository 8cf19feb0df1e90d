/*
 * Slides box2 to the right once when the box2 tag is clicked. goodDoorScript requires its
 * BeenClicked, and setting3Script greys out the item bar while move is true during the
 * three-second slide.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class box2Script : MonoBehaviour {
	
	public box2Script(){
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
					
			if(hit.collider != null && hit.collider.tag == "box2")
		{
				BeenClicked = true;
				
				// StartCoroutine runs this coroutine up to its first yield, so Update's
				// actionOnClick check already sees move set and the slide begins on the click
				// frame.
				move = true;
				yield return new WaitForSeconds(3);
				move = false;
				used = true;
			}
		}
}
	
	public void actionOnClick ()
{
	this.transform.Translate(Vector3.right * 3 * Time.deltaTime, Camera.main.transform);
}
}
