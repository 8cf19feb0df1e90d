/*
 * Handles the figure tagged man, which can be acted on only after the knife is picked up and
 * selected in the item bar. Update polls knifeScript.BeenClicked and inventoryClick slot 4. Before
 * used is set, badClick shows a hint on any click on the man. Click plays the stab clip, shows a
 * message, and for a tenth of a second lets actionOnClick put the red key in inventory slot 3.
 * badDoorScript reads BeenClicked from the object named chainMan.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class manScript : MonoBehaviour {

	public void Start () {
		requiresItem = true;
		move = false;
}
	
	public AudioClip stab;
	public bool BeenClicked;
	public bool canClick;
	public bool requiresItem;
	public bool move;
	public bool used;
	public bool callDead;
	
	
	
	public void Update () {
		GameObject knife = GameObject.Find ("knife");
		canClick = (knife.GetComponent(typeof(knifeScript)) as knifeScript).BeenClicked && !used;
		GameObject setting = GameObject.Find ("Setting");
		if (requiresItem){
			int knifeClicked = (setting.GetComponent(typeof(setting3Script)) as setting3Script).inventoryClick[4];
			// badClick runs before Click, so on the stabbing click its hint is replaced at once by
			// Click's message.
			if (!used) badClick();
			if (knifeClicked == 1) { 
				if (canClick){
				StartCoroutine( Click() );
				// callDead is set together with used after 0.1 s, so actionOnClick runs only on
				// the frames inside that window.
				if (BeenClicked && move && !callDead){
					actionOnClick( );
				}
			}
			}
		}
}
		

	public void actionOnClick ()
{
		GameObject setting = GameObject.Find ("Setting");
		(setting.GetComponent(typeof(setting3Script)) as setting3Script).inventory[3] = 1;
}

	public IEnumerator Click()
{
		if(Input.GetMouseButtonDown(0)) 
	{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Cast a ray straight out.
			Physics.Raycast(ray, out hit, 100);
					
			if(hit.collider != null && hit.collider.tag == "man")
		{
			BeenClicked = true;
			move = true;
			audio.PlayOneShot(stab);
			GameObject setting = GameObject.Find ("Setting");
			GUIText thought = (setting.GetComponent(typeof(setting3Script)) as setting3Script).textTho;
			thought.text = "I killed him...";
			yield return new WaitForSeconds(.1f);
			move = false;
			used = true;
			callDead = true;
			}
		}
}
	public void badClick()
{
		if(Input.GetMouseButtonDown(0)) 
	{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Cast a ray straight out.
			Physics.Raycast(ray, out hit, 100);
					
			if(hit.collider != null && hit.collider.tag == "man")
		{
				GameObject setting = GameObject.Find ("Setting");
				GUIText thought = (setting.GetComponent(typeof(setting3Script)) as setting3Script).textTho;
				thought.text = "What is inside of his cut?";
						
			}
		}
}
}
