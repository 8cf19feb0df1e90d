/*
 * Lets the player take key1 after the carpet has been clicked. A click on it sets BeenClicked,
 * which doorScript and guileScript read. For the next three seconds, each frame writes 1 to
 * inventory slot 1, shown as the silver key, and hides the key. After that, used stops further
 * clicks.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public
class key1Script : MonoBehaviour{
	public bool BeenClicked;	
	public bool canClick;
	public bool requiresItem;
	public bool used;
		
	public virtual void Start () {

		transform.renderer.enabled = true;

	}
	
	public virtual void Update () {
		
		var carpet = GameObject.Find("carpet");
		canClick = carpet.GetComponent<carpetScript>().BeenClicked && !used;
		
		if (canClick){
			StartCoroutine(Click());
			if(BeenClicked)
				actionOnClick();	
		}
	}
	
	public virtual void actionOnClick(){
		
		var Setting = GameObject.Find("Setting");
		Setting.GetComponent<settingScript>().inventory[1] = 1;
				
		transform.renderer.enabled = false;
	}
	
	public virtual IEnumerator Click(){
			if (Input.GetMouseButtonDown(0)){
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				Physics.Raycast(ray, out hit, 100);
				
				if (hit.collider != null && hit.collider.tag == "key1"){
					BeenClicked = true;
					
					yield return new WaitForSeconds (3);
					
					this.used=true;
				} 
			}
		}
	}
