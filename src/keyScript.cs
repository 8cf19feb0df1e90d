/*
 * Lets the player take the gold key with no prerequisite. Clicking it sets BeenClicked, which
 * doorScript, sdScript and headScript read. Then for three seconds, each frame writes 1 to
 * inventory slot 0 and hides the key, until used ends clickability.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public
class keyScript : MonoBehaviour{
	public bool BeenClicked;	
	public bool canClick;
	public bool requiresItem;
	public bool used;
	
	public virtual void Start () {

		transform.renderer.enabled = true;

	}
	
	public virtual void Update () {
		
		canClick = !used;

		if (canClick){
			StartCoroutine(Click());
			if(BeenClicked)
				actionOnClick();	
		}
	}
	
	public virtual void actionOnClick(){
		
		var Setting = GameObject.Find("Setting");
		Setting.GetComponent<settingScript>().inventory[0] = 1;
				
		transform.renderer.enabled = false;
	}
	
	public virtual IEnumerator Click(){
			if (Input.GetMouseButtonDown(0)){
					RaycastHit hit;
					Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
					Physics.Raycast(ray, out hit, 100);
					
					
					if (hit.collider != null && hit.collider.tag == "key"){
						BeenClicked = true;
						yield return new WaitForSeconds (3);
						
						this.used=true;
					}
				}
			}
	}
