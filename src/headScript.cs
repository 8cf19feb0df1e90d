/*
 * Drops the head when the clock's points remaining fall below 245. Gravity is switched on for its
 * rigidbody and a sound plays, and callDead makes this happen once. canClick tracks whether the
 * gold key was picked up.
 */
using UnityEngine;

[System.Serializable]
public
class headScript : MonoBehaviour{
	public bool BeenClicked;	
	public bool canClick;
	public bool requiresItem;
	public bool move;
	public bool used;
	public bool callDead;
	
	public bool velocityWasStored;
	public Vector3 storedVelocity;
	
	public AudioClip decap;

	public virtual void Start () {
		requiresItem = true;
		move=false;
	}
	
	public virtual void Update () {
		var key = GameObject.Find("key");
		canClick = key.GetComponent<keyScript>().BeenClicked && !used;
		
		var Setting = GameObject.Find("Setting");
		float pointsRemaining = Setting.GetComponent<clockScript>().pointsRemaining;
			
		if( pointsRemaining < 245 && !callDead)
			dead();
	}
	
		public virtual void dead() {
			rigidbody.useGravity = true;
			audio.PlayOneShot(decap);
			callDead = true;
		}
}
