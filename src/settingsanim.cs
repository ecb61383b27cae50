/*
 * Slides the settings screen's title, home, sound and more objects in from x = -1500 with iTween,
 * one after another. For example, sound starts at 0.7 s and lands at 1.4 s, and more lands last at
 * 1.6 + 0.5 = 2.1 s.
 */
using UnityEngine;

public class settingsanim : MonoBehaviour {
	
	public GameObject title;
	public GameObject sound;
	public GameObject home;
	public GameObject more;
	// Use this for initialization
	void Start () {
		iTween.MoveFrom (title, iTween.Hash("x", -1500, "delay", 0.3f, "time" ,1f, "easetype", iTween.EaseType.easeInOutCirc));
		iTween.MoveFrom (home, iTween.Hash("x", -1500, "delay", 0.7f, "time" ,1.2f, "easetype", iTween.EaseType.easeInOutCirc));
		iTween.MoveFrom (sound, iTween.Hash("x", -1500, "delay", 0.7f, "time" ,0.7f, "easetype", iTween.EaseType.easeInOutCirc));
		iTween.MoveFrom (more, iTween.Hash("x", -1500, "delay", 1.6f, "time" , 0.5f, "easetype", iTween.EaseType.easeInOutCirc));

	}
	
	
}
