/*
 * Each frame, places the camera at a fixed world offset from target, 7 up and 14.5 back on z. For
 * example, a target at (2,0,10) puts the camera at (2,7,-4.5).
 */
using UnityEngine;

public class camerafollow : MonoBehaviour {

public Transform target;
float cameraspeed = 0.15f;
bool smoothFollow;
Vector3 offset = new Vector3(0, 7f, -14.5f);

	void Start () {
	
	}
	
	
	
	void LateUpdate () {
		
		Vector3 newPosition = target.transform.position + offset;

		if(smoothFollow)
		{
			// A Lerp factor of 0.15 covers 15% of the remaining gap each frame, so the catch-up
			// rate depends on frame rate.
			transform.position = Vector3.Lerp(transform.position, newPosition, cameraspeed);
		}
		else
		{
			transform.position = newPosition;
		}

	
		
	}
}
