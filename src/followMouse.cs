/*
 * Each frame, moves this object's x and y to fixed linear mappings of the mouse position, leaving
 * z unchanged, and prints both positions to the console.
 */
using UnityEngine;

[System.Serializable]
public class followMouse : MonoBehaviour {
	public int depth;
	
	public followMouse() 
	{ 
		depth = 10; 
	}
	// Use this for initialization
	public virtual void Start () 
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		print ("transform positions");
		print ("mouse input position ");
		print (Input.mousePosition.x);
		print ("transform position ");
		print (transform.position.x);
		
		Vector3 position = transform.position;
		// For example, a mouse x of 550 gives 550/20 - 27.5 = 0, and a mouse x of 0 gives -27.5.
		position.x = (((Input.mousePosition.x/20)-27.5f));
		transform.position = position;
		
		position = transform.position;
		// For example, a mouse y of 420 gives 420/35 - 12 = 0, and a mouse y of 0 gives -12.
		position.y= (((Input.mousePosition.y/35)-12));
		transform.position = position;
		
	}
}
