/*
 * Lets the player take key2 once the vase has been clicked. Clicking it sets BeenClicked, which
 * doorScript reads. Then for three seconds, every frame writes 1 to inventory slot 2 and hides the
 * key, until used ends clickability.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public
class key2Script : MonoBehaviour{
	public bool BeenClicked;	
	public bool canClick;
	public bool requiresItem;
	public bool used;
	
	public virtual void Start () {

		transform.renderer.enabled = true;

	}
	
	public virtual void Update () {
		var vase = GameObject.Find("vase");
		canClick = vase.GetComponent<potScript>().BeenClicked && !used;

		if (canClick){
			StartCoroutine(Click());
			if(BeenClicked)
				actionOnClick();	
		}
	}
	
	public virtual void actionOnClick(){
		
		var Setting = GameObject.Find("Setting");
		// Slot 2 is labelled as the black key in settingScript's inventory bar.
		Setting.GetComponent<settingScript>().inventory[2] = 1;
				
		transform.renderer.enabled = false;
	}
	
	public virtual IEnumerator Click(){
			if (Input.GetMouseButtonDown(0)){
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				Physics.Raycast(ray, out hit, 100);
				
				if (hit.collider != null && hit.collider.tag == "key2"){
					BeenClicked = true;
					
					yield return new WaitForSeconds (3);
					
					this.used=true;
				}
			}
		}
	}
