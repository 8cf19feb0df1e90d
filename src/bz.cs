using UnityEngine;

[System.Serializable]
public class bz : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Scaling by Time.deltaTime keeps the drift frame-rate independent, at 0.001 units per
		// second.
		transform.position = transform.position + Vector3.down * (Time.deltaTime * 0.0010f);
	
	}
}
