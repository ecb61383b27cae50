/*
 * Slides the store screen's title, Levels, home and noads objects in from x = -1500 with iTween.
 * Their delays are 0.3, 0.7, 1.2 and 1.7 s, and each uses iTween's default duration.
 */
using UnityEngine;

public class storeanim : MonoBehaviour {
	public GameObject title;
	public GameObject Levels;
	public GameObject home;
	public GameObject noads;
	// Use this for initialization
	void Start () {
	iTween.MoveFrom (title, iTween.Hash("x", -1500, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutCirc));
	iTween.MoveFrom (Levels, iTween.Hash("x", -1500, "delay", 0.7f, "easetype", iTween.EaseType.easeInOutCirc));
	iTween.MoveFrom (home, iTween.Hash("x", -1500, "delay", 1.2f, "easetype", iTween.EaseType.easeInOutCirc));
	iTween.MoveFrom (noads, iTween.Hash("x", -1500, "delay", 1.7f, "easetype", iTween.EaseType.easeInOutCirc));
		
	}


}
