/*
 * Opens the safe door with the gold key. The door is clickable once the key is picked up, but a
 * click succeeds only with inventory slot 0 selected; otherwise clicking shows a keyhole hint. A
 * successful click raises the door for three seconds before it is marked used. settingScript
 * disables the inventory buttons while the door moves.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public
class sdScript : MonoBehaviour{
	public bool BeenClicked;	
	public bool canClick;
	public bool requiresItem;
	public bool move;
	public bool used;
	
	public virtual void Start () {
		requiresItem = true;
		move=false;
	}
	
	public virtual void Update () {
		var key = GameObject.Find("key");
		
		// Only the gold key is needed here.
		canClick = key.GetComponent<keyScript>().BeenClicked && !used;
		if (requiresItem){
			
			if(!used) 
				badClick();
			
			var Setting = GameObject.Find("Setting");
			var solved = Setting.GetComponent<settingScript>().inventoryClick[0] == 1;
				
				if(solved == true && canClick){
					// Click runs up to its wait immediately, so on the click frame move is already
					// true and the door starts rising.
					StartCoroutine(Click());
					
					// same action than the regular click 
					if(BeenClicked && move)
						actionOnClick();	
				}
			
			}
	}
		
	public virtual void actionOnClick(){
		// At 0.1 units per second, three seconds of movement raise the door by about 0.3 units
		// along the camera's up axis.
		transform.Translate(Vector3.up* Time.deltaTime * 0.1f, Camera.main.transform);
	}
		
	public virtual IEnumerator Click(){
		if (Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			Physics.Raycast(ray, out hit, 100);
			
			if (hit.collider != null && hit.collider.tag == "sd"){
				BeenClicked = true;
				this.move=true;
				yield return new WaitForSeconds (3);
				this.move=false;
				
				this.used=true;
			} 
		}
	}
		
	public virtual void badClick(){
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			Physics.Raycast(ray, out hit, 100);
			if (hit.collider != null && hit.collider.tag == "sd"){
				var setting = GameObject.Find("Setting");
				GUIText thought = setting.GetComponent<settingScript>().textTho;
				thought.text = "There is a gold keyhole here";
			}
		}
		
	}
			
		
}
