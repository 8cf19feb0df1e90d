/*
 * Handles a victim who can be saved with the silver key before the clock runs low. The object is
 * clickable once key1 is picked up. A click with inventory slot 1 selected adds 500 points and
 * increments the saved count on the "Setting" object. If points remaining fall below 250 first,
 * the victim drops instead. Once set, used or callDead makes canClick false for good.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public
partial class guileScript : MonoBehaviour{
	public bool BeenClicked;	
	public bool canClick;
	public bool requiresItem;
	public bool move;
	public bool used;
	public bool callDead;
	
	public virtual void Start () {
		requiresItem = true;
		move=false;
	}
	
	public virtual void Update () {
			var key1 = GameObject.Find("key1");
			canClick = key1.GetComponent<key1Script>().BeenClicked && !used && !callDead;
			
			var Setting = GameObject.Find("Setting");
			float pointsRemaining = Setting.GetComponent<clockScript>().pointsRemaining;
			
			// Until the first dead run sets callDead three seconds later, every frame below the
			// threshold starts a further run, and each run moves the object down once.
			if( pointsRemaining < 250 && !callDead)
				StartCoroutine(dead());
			
			if (requiresItem){
					var solved = Setting.GetComponent<settingScript>().inventoryClick[1] == 1;
					
					if(!used)
						badClick();
				
					if(solved == true && canClick){
						// Click is a plain method here, so its flags are already set when the
						// check below runs. On the click frame, points rise by 500 and saved goes
						// from 0 to 1. On the next frame, used makes canClick false, so the reward
						// applies once.
						Click();
					
						// same action than the regular click 
						if(BeenClicked)
							actionOnClick();	
						}
			
				}
			}
			
		public virtual IEnumerator dead() {
				transform.Translate(-Vector3.up* Time.deltaTime, Camera.main.transform);
				yield return new WaitForSeconds (3);
				callDead = true;
		}
		
		public virtual void actionOnClick(){
			var inventoryBar = GameObject.Find("Setting");
			inventoryBar.GetComponent<clockScript>().points = inventoryBar.GetComponent<clockScript>().points + 500;
			inventoryBar.GetComponent<settingScript>().saved = inventoryBar.GetComponent<settingScript>().saved + 1;
		}
		
		public virtual void Click(){
			if (Input.GetMouseButtonDown(0)){
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				Physics.Raycast(ray, out hit, 100);
				
				if (hit.collider != null && hit.collider.tag == "guile"){
					BeenClicked = true;
					this.used=true;
					callDead = true;
				} 
			}
		}
		
		public virtual void badClick(){
			if(Input.GetMouseButtonDown(0)){
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				Physics.Raycast(ray, out hit, 100);
				if (hit.collider != null && hit.collider.tag == "guile"){
					var setting = GameObject.Find("Setting");
					GUIText thought = setting.GetComponent<settingScript>().textTho;
					thought.text = "There is a silver keyhole here";
				}
			}
			
		}
}
