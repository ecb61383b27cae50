/*
 * Slides the fail screen's title, home, retry and more objects in from the left one after another
 * with iTween, then shows an ad once most of them have arrived. Start only queues the tweens and a
 * delayed DisplayAd call by name; iTween and Invoke run them on later frames.
 */
using UnityEngine;


public class failanim : MonoBehaviour {

	public GameObject title;
	public GameObject retry;
	public GameObject home;
	public GameObject more;
	// Use this for initialization
	void Start () {
		// MoveFrom places the object at x = -1500 and tweens it back to the position it was given
		// in the scene, so that placed position is where it ends up.
		iTween.MoveFrom (title, iTween.Hash("x", -1500, "delay", 0.3f, "time" ,1f, "easetype", iTween.EaseType.easeInOutCirc));
		iTween.MoveFrom (home, iTween.Hash("x", -1500, "delay", 0.7f, "time" ,0.7f, "easetype", iTween.EaseType.easeInOutCirc));
		iTween.MoveFrom (retry, iTween.Hash("x", -1500, "delay", 0.7f, "time" ,1.2f, "easetype", iTween.EaseType.easeInOutCirc));
		// This one starts at 1.6 s and runs 0.5 s, so it lands at 2.1 s; the retry tween lands at
		// 0.7 + 1.2 = 1.9 s.
		iTween.MoveFrom (more, iTween.Hash("x", -1500, "delay", 1.6f, "time" , 0.5f, "easetype", iTween.EaseType.easeInOutCirc));

		// Invoke finds the method by its string name, so renaming DisplayAd stops the call without
		// a compile error. At 2 s it fires just before the last tween lands at 2.1 s.
		Invoke ("DisplayAd", 2);

	}

	void DisplayAd(){

		GameConfigs.mee.ShowAd ();
	}

}
