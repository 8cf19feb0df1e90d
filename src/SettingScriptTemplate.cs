/*
 * Declares a component with inventory arrays that start empty, a solved flag, a GUI style, and
 * Start and Update methods that do nothing.
 */
using UnityEngine;
using System;


[System.Serializable]
public
class SettingScriptTemplate : MonoBehaviour{
	public object[] inventory = new object[0];
	public object[] inventoryImage = new object[0];
	public object[] inventoryClick = new object[0];
	
	public bool solved;		
	public GUIStyle style;
	
	
	public virtual
	void Start () {

	}
	
	
	public virtual
	void Update () {

	}
	
}
