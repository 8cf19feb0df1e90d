/*
 * Lets the player click the "exit" object. The click opens a three-second move window, and the
 * first frame with BeenClicked and move both set moves the object and loads the "Level1Story"
 * scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public
class exitScript : MonoBehaviour{
	public bool BeenClicked;	
	public bool canClick;
	public bool requiresItem;
	public bool move;
	public bool used;
	
	public
	exitScript (){
		canClick=true;
	}
	
	public virtual void Start () {
		move=false;
	}
	
	public virtual void Update () {
		// Overrides the constructor's value every frame, so clicks stay possible until the
		// coroutine sets used.
		canClick = !used;
		
		if (canClick){
			// Click runs up to its wait immediately, so the scene load below is requested in the
			// same frame as the click.
			StartCoroutine(Click());
				
			// same action than the regular click 
			if(BeenClicked && move)
				actionOnClick();	
		}
	}
		
		public virtual IEnumerator Click(){
			if (Input.GetMouseButtonDown(0)){
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				Physics.Raycast(ray, out hit, 100);
				
				if (hit.collider != null && hit.collider.tag == "exit"){
					BeenClicked = true;
					
					this.move=true;
					yield return new WaitForSeconds (3);
					this.move=false;
					
					this.used=true;
				} 
			}
		}
		
		public virtual void actionOnClick(){
		transform.Translate(Vector3.right* Time.deltaTime, Camera.main.transform);
		Application.LoadLevel("Level1Story");
		}		
}
