/*
 * Declares a component with the click-state flags the object scripts also carry, plus virtual
 * Start and Update methods that do nothing.
 */
using UnityEngine;
using System;


[System.Serializable]
public
class ClickScriptTemplate : MonoBehaviour{
	public bool hasBeenClicked;	
	public bool canClick;
	public bool requiresItem;
	public bool move;
	public bool used;
	
	
	
	public virtual
	void Start () {

	}
	
	
	public virtual
	void Update () {

	}
		
		
}
