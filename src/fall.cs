using UnityEngine;

[System.Serializable]
public class fall : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () 
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		// Sinks 0.001 units per second, so the drift is barely visible.
		transform.position = transform.position + Vector3.down * (Time.deltaTime * 0.001f);
	
	}
}
