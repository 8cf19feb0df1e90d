/*
 * Handles the hanging victim. Once the axe is picked up and inventory slot 3 is selected, clicking
 * the rope frees him for 500 points and one more saved, with a short slide and a sound. If points
 * remaining drop below 500 first, dead() plays a snap and moves him down. callDead keeps either
 * outcome from happening after the other.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public
class hangScript : MonoBehaviour{
	public bool BeenClicked;	
	public bool canClick;
	public bool requiresItem;
	public bool move;
	public bool used;
	public bool callDead;
	
	public AudioClip snap;
	public AudioClip saved1;
	
	public virtual void Start () {
		requiresItem = true;
		move=false;
	}
	
	public virtual void Update () {
			var axe = GameObject.Find("axe");
			// Freeing needs the axe picked up and the victim alive; the axe is inventory index 3.
			canClick = axe.GetComponent<axeScript>().BeenClicked && !used && !callDead;
			
			var Setting = GameObject.Find("Setting");
			float pointsRemaining = Setting.GetComponent<clockScript>().pointsRemaining;
			
			// dead sets callDead at once, so this branch runs on a single frame.
			if( pointsRemaining < 500 && !callDead)
				dead();
			
			// The rope hint runs outside the requiresItem check, whenever the rope is unused.
			if (!used)
				badClick();
			
			if (requiresItem){
					var solved = Setting.GetComponent<settingScript>().inventoryClick[3] == 1;
				
					if(solved == true && canClick){
						StartCoroutine(Click());
					
						// same action than the regular click 
						if(BeenClicked && move && !callDead)
							actionOnClick();	
						}
			
				}
			}
			
		public virtual void dead() {
				canClick = false;
				callDead = true;
				transform.Translate(-Vector3.up* Time.deltaTime * 5, Camera.main.transform); 
				audio.PlayOneShot(snap);
		}
		
		public virtual void actionOnClick(){
			transform.Translate(Vector3.right* Time.deltaTime * 5, Camera.main.transform);	
		}
		
		public virtual IEnumerator Click(){
			if (Input.GetMouseButtonDown(0)){
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				Physics.Raycast(ray, out hit, 100);
				
				// The BeenClicked guard limits the reward to one click, even though a new Click
				// run starts every frame while canClick holds.
				if (hit.collider != null && hit.collider.tag == "rope" && !BeenClicked){
					BeenClicked = true;
					this.move=true;
					
					var inventoryBar = GameObject.Find("Setting");
					inventoryBar.GetComponent<clockScript>().points = inventoryBar.GetComponent<clockScript>().points + 500;
					inventoryBar.GetComponent<settingScript>().saved = inventoryBar.GetComponent<settingScript>().saved + 1;
					audio.PlayOneShot(saved1);
					
					
					// During this half second, used and callDead are still false, so actionOnClick
					// slides the body right at 5 units per second. Afterwards both flags end the
					// slide and keep dead() from firing.
					yield return new WaitForSeconds (0.5f);
					this.move=false;
					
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
				if (hit.collider != null && hit.collider.tag == "rope"){
					var setting = GameObject.Find("Setting");
					GUIText thought = setting.GetComponent<settingScript>().textTho;
					thought.text = "I need something to chop him down";
				}
			}
			
		}
}
