using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Counts down time_to_complete seconds and loads LevelFail once the time is used up.
/// </summary>
public class timerscript : MonoBehaviour {
	private int timer;

	public int time_to_complete;

	/// <summary>
	/// revtime is static so other scripts can read the seconds left.
	/// </summary>
	public static int revtime;
	public Text timertext;

	public static int startTime;
	// Use this for initialization
	void Start () {
		revtime = time_to_complete;
		startTime = (int)Time.time; //initialize our startime to current unity time
	}
	
	// Update is called once per frame
	void Update () {
	
		displayTime ();

	}

	void displayTime(){
		
		// Only whole-second steps of Time.time are added, so timer counts elapsed whole seconds.
		timer += (int)Time.time - startTime;  //top trick for accurate time
		
		
		startTime = (int)Time.time; //reset the starttime
		
		revtime = time_to_complete - timer;
		
		
		// The fail scene loads only after revtime goes below zero, which is one second after the
		// display first shows 00:00.
		if (revtime < 0) {
			revtime = 0;
			print("timer zeroooo");
			Application.LoadLevel("LevelFail");
			
		}
		
		// Shows minutes and seconds, so 125 seconds left displays as 02:05.
		timertext.text = string.Format ("{0:00}" + ":"+"{1:00}", revtime/60, revtime%60);
	

	}
}
