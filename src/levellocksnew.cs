/*
 * Reveals how many levels the player has unlocked by hiding lock overlay objects on the level
 * selection screen. The unlocked count is read from the PlayerPrefs key "TotalLevelsUnlocked",
 * which is first created with value 1 when absent. A switch on that count then deactivates every
 * lock from Lock2 up to the lock with the same number as the count. Any lock beyond the count
 * stays in whatever active state the scene gave it.
 */
using UnityEngine;

using UnityEngine.UI;

public class levellocksnew : MonoBehaviour {

	/// <summary>
	/// There is no Lock1, so level 1 is never covered by a lock from this script. Each LockN field
	/// must be assigned in the Inspector for any count of N or more, or SetActive on the empty
	/// field throws and the remaining locks in that case stay shown.
	/// </summary>
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;
	public GameObject Lock5;
	public GameObject Lock6;
	public GameObject Lock7;
	public GameObject Lock8;
	public GameObject Lock9;
	public GameObject Lock10;
	public GameObject Lock11;
	public GameObject Lock12;
	public GameObject Lock13;
	public GameObject Lock14;
	public GameObject Lock15;
	public GameObject Lock16;
	public GameObject Lock17;
	public GameObject Lock18;
	public GameObject Lock19;
	public GameObject Lock20;
	// Use this for initialization
	void Start () {
		//Checking to see if the Key Exist
		if (!PlayerPrefs.HasKey("TotalLevelsUnlocked")){
			//Create the Key
			PlayerPrefs.SetInt("TotalLevelsUnlocked", 1);
		}

		//We get the value of our Key
		int TotalLevelsUnlocked = PlayerPrefs.GetInt ("TotalLevelsUnlocked");


			// Each case is cumulative: case N hides Lock2 through LockN. For example, a stored
			// count of 4 hides Lock2, Lock3 and Lock4 and leaves Lock5 to Lock20 untouched. A
			// count of 0, a negative value or anything above 20 matches no case, so every lock
			// stays as placed in the scene. Adding a level means adding a LockN field, adding its
			// SetActive line to every higher case, and adding a new case.
			switch (TotalLevelsUnlocked) {
			// With one level unlocked nothing is hidden; the case only logs.
			case 1: 
				Debug.Log ("1 Level Unlocked");
				break;
			// Only the level 2 lock is hidden, which makes levels 1 and 2 playable on this screen.
			case 2:
				Lock2.SetActive (false);
				break;
			case 3:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				break;
			case 4:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				break;
			case 5:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				break;
			case 6:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				break;
			case 7:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				break;
			case 8:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				break;
			case 9:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				break;
			case 10:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				break;
			case 11:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				break;
			case 12:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				break;
			case 13:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				break;
			case 14:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				break;
			case 15:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				break;
			case 16:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				break;
			case 17:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				break;
			case 18:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				break;
			case 19:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				break;
			// This is the highest case handled. It hides all 19 lock fields, Lock2 through Lock20.
			case 20:
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				break;
			}



	}

	// Update is called once per frame
	void Update () {
	
	}
}
