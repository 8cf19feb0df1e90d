/*
 * Unlocks the exit door. The door becomes clickable once all three keys are picked up, and a click
 * succeeds only while all three are selected in the inventory bar that settingScript keeps on the
 * "Setting" object. A successful click writes a thought and deducts clock points by how many
 * people were saved. It then pauses the clock and slides the door for three seconds before marking
 * it used, and settingScript watches that flag to finish the level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public
class doorScript : MonoBehaviour{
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
		var key1 = GameObject.Find("key1");
		var key2 = GameObject.Find("key2");
		// Recomputed every frame, so it turns false again once used is set after the slide.
		canClick = key.GetComponent<keyScript>().BeenClicked && key1.GetComponent<key1Script>().BeenClicked && key2.GetComponent<key2Script>().BeenClicked && !used;
		
		if (requiresItem){
				var Setting = GameObject.Find("Setting");
				// Inventory slots 0, 1 and 2 are the gold, silver and black keys, and all three
				// must be toggled on.
				var solved = Setting.GetComponent<settingScript>().inventoryClick[0] == 1 && Setting.GetComponent<settingScript>().inventoryClick[1]== 1 && Setting.GetComponent<settingScript>().inventoryClick[2]== 1;
			
				if(!canClick)
					badClick();
			
				if(solved == true && canClick){
					// StartCoroutine runs Click synchronously up to its wait, so on the click
					// frame BeenClicked and move are already true when the check below runs.
					StartCoroutine(Click());
				
				// same action than the regular click 
				if(BeenClicked && move)
					actionOnClick();	
			}
		
		}
	}
		
		public virtual void actionOnClick(){
			transform.Translate(Vector3.right* Time.deltaTime, Camera.main.transform);
		}
		
		public virtual IEnumerator Click(){
			if (Input.GetMouseButtonDown(0)){
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				Physics.Raycast(ray, out hit, 100);
				
				if (hit.collider != null && hit.collider.tag == "door" && !BeenClicked){
					BeenClicked = true;
					var clock = GameObject.Find("Setting");
					GUIText thought = clock.GetComponent<settingScript>().textTho;
					thought.text = "I escaped!";
					
					var save = clock.GetComponent<settingScript>().saved;
					
					// saved counts rescued people: 0 costs 400 points, 1 costs 200, and 2 or more
					// costs nothing.
					if (save == 0)
						clock.GetComponent<clockScript>().points = clock.GetComponent<clockScript>().points - 400;
						
					if (save == 1)
						clock.GetComponent<clockScript>().points = clock.GetComponent<clockScript>().points - 200;
				
					clock.GetComponent<clockScript>().clockIsPaused = true;
					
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
				if (hit.collider != null && hit.collider.tag == "door"){
					var setting = GameObject.Find("Setting");
					GUIText thought = setting.GetComponent<settingScript>().textTho;
					thought.text = "There are 3 keyholes here";
				}
			}
			
		}
		
}
