/*
 * Animates the main menu. The title, Play, Settings and store objects slide in from x = -1500 with
 * iTween, with their start delays spaced 0.4 to 0.5 s apart.
 */
using UnityEngine;

public class menuanim : MonoBehaviour {
	public GameObject Play;
	public GameObject Settings;
	public GameObject tittle;
	public GameObject store;
	// Use this for initialization
	void Start () {
		iTween.MoveFrom (tittle, iTween.Hash("x", -1500, "delay", 0.3, "easetype", iTween.EaseType.easeInOutCirc));
		iTween.MoveFrom (Play, iTween.Hash("x", -1500, "delay", 0.7f, "easetype", iTween.EaseType.easeInOutCirc));
		iTween.MoveFrom (Settings, iTween.Hash("x", -1500, "delay", 1.2f, "easetype", iTween.EaseType.easeInOutCirc));
		iTween.MoveFrom (store, iTween.Hash("x", -1500, "delay", 1.7f, "easetype", iTween.EaseType.easeInOutCirc));

		// The ad is requested 2.5 s after Start, shortly after the store tween begins at 1.7 s.
		// Invoke uses scaled time, so a timeScale of 0 would hold the call back.
		Invoke ("DisplayAd", 2.5f);

	}
	/// <summary>
	/// The ad request is passed to GameConfigs.mee.ShowAd with no arguments.
	/// </summary>
	void DisplayAd(){
		
		GameConfigs.mee.ShowAd ();

	}
	
}
