using UnityEngine;

/// <summary>
/// Spins the object it is attached to.
/// </summary>
public class tirerotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 1 degree about the local x axis each frame, so the spin speed depends on the frame
		// rate.
		transform.Rotate (1, 0, 0);
	}
}
