/*
 * Slides the level selection screen's title, next, home and prev objects in from x = -1500 with
 * iTween. Each has its own start delay and uses iTween's default duration, since no "time" key is
 * given.
 */
using UnityEngine;

public class leveselanim : MonoBehaviour {
	public GameObject title;
	public GameObject next;
	public GameObject home;
	public GameObject prev;
	// Use this for initialization
	void Start () {
		iTween.MoveFrom (title, iTween.Hash("x", -1500, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutCirc));
		// The next and prev objects share the 0.7 s delay, so they slide in together. The home
		// object follows at 1.2 s.
		iTween.MoveFrom (next, iTween.Hash("x", -1500, "delay", 0.7f, "easetype", iTween.EaseType.easeInOutCirc));
		iTween.MoveFrom (home, iTween.Hash("x", -1500, "delay", 1.2, "easetype", iTween.EaseType.easeInOutCirc));
		iTween.MoveFrom (prev, iTween.Hash("x", -1500, "delay", 0.7f, "easetype", iTween.EaseType.easeInOutCirc));
		
	}


}
