/*
 * Moves the object in steps of speed times the frame delta, for arrow keys or the four public
 * methods, then snaps its yaw to 0, 90, 180 or 270 degrees.
 */
using UnityEngine;

public class playermove : MonoBehaviour {

public float speed;
	Rigidbody rb;
	void Start () {

		rb = GetComponent<Rigidbody> ();
	
	}


	void FixedUpdate () 
	{
		
		// Keys are checked independently, so holding two arrows gives two steps in one physics
		// tick, and the last key checked sets the facing.
		if(Input.GetKey(KeyCode.RightArrow))
		{
			// Translate works in local space, and -(Vector3.back) equals Vector3.forward, so every
			// direction moves along the facing from before the rotation set on the next line.
			transform.Translate (Vector3.forward * speed * Time.deltaTime);
			transform.eulerAngles = new Vector3(0, 90, 0);
		}
		if(Input.GetKey(KeyCode.LeftArrow))
		{
			transform.Translate (-(Vector3.back * speed * Time.deltaTime));
			transform.eulerAngles = new Vector3(0, 270, 0);
		}
		if(Input.GetKey(KeyCode.UpArrow))
		{
			transform.Translate (Vector3.forward * speed * Time.deltaTime);
			transform.eulerAngles = new Vector3(0, 0, 0);
		}
		if(Input.GetKey(KeyCode.DownArrow))
		{
			transform.Translate (-(Vector3.back * speed * Time.deltaTime));
			transform.eulerAngles = new Vector3(0, 180, 0);
		}
		
	}

	/// <summary>
	/// Outside FixedUpdate, Time.deltaTime is the frame time, so each call moves speed times that
	/// frame's duration.
	/// </summary>
	public void Right(){
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
		transform.eulerAngles = new Vector3(0, 90, 0);
	}

	public void Left(){
		transform.Translate (-(Vector3.back * speed * Time.deltaTime));
		transform.eulerAngles = new Vector3(0, 270, 0);
	}
	public void Front(){
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
		transform.eulerAngles = new Vector3(0, 0, 0);
	}
	public void Back(){
		transform.Translate (-(Vector3.back * speed * Time.deltaTime));
		transform.eulerAngles = new Vector3(0, 180, 0);
	}

}
