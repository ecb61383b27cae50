/*
 * When an object tagged Player enters this trigger, one of two help objects is activated, chosen
 * by this object's own tag, and the marker then removes itself.
 */
using UnityEngine;

public class Destinationpoint : MonoBehaviour {
public GameObject help1;
public GameObject help2;
	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {

			print("Destination" );
			if(this.gameObject.tag == "Destination")
			{
				help1.SetActive(true);
			}
			else if(this.gameObject.tag == "Destination1")
			{
				help2.SetActive(true);
			}
			// The marker is destroyed 0.15 s later, so another entry within that window runs this
			// block again.
			Invoke("DestroyMe",0.15f);
		
		}
		

	}
	void DestroyMe()
	{
		Destroy (gameObject);
	}
}
