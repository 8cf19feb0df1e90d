/*
 * Makes the vase clickable from the start. A click sets BeenClicked, which unlocks key2Script, and
 * slides the vase slowly right for three seconds before it is marked used.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public
class potScript : MonoBehaviour{
	public bool BeenClicked;	
	public bool canClick;
	public bool requiresItem;
	public bool move;
	public bool used;
	
	public
	potScript (){
		canClick=true;
	}
	
	public virtual void Start () {
		move=false;
	}
	
	public virtual void Update () {
		canClick = !used;
		
		if (canClick){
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
				
				if (hit.collider != null && hit.collider.tag == "vase"){
					BeenClicked = true;
					this.move=true;
					yield return new WaitForSeconds (3);
					this.move=false;
					
					this.used=true;
				}
			}
		}
		
		public virtual void actionOnClick(){
			// At 0.025 units per second, the three-second slide moves the vase about 0.075 units
			// along the camera's right axis.
			transform.Translate(Vector3.right* Time.deltaTime * 0.025f, Camera.main.transform);
		}
}
