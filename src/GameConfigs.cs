/*
 * Persistent object that requests an AdMob interstitial at 0.2 s unless NoAdsBuy is 1, loads the
 * Menu scene at 0.5 s, and shows ads when asked. ShowAd skips its first call after a fresh
 * install, because isFirstTimeLaunch stays 1 only until ShowAd sets it to 2.
 */
using UnityEngine;
using Prime31;
using UnityEngine.Advertisements;

public class GameConfigs : MonoBehaviour {

	public static bool LoadedNextScene;
	public static GameConfigs mee = null;
	bool needMenuAd;
	int ourad;

	void Awake () 
	{
		// Kept alive across scene loads so that the pending Invoke calls and mee stay valid after
		// Menu loads.
		DontDestroyOnLoad(this.gameObject);

		mee = this;
	}
	
	void Start ()
	{
		Invoke ("RequestAdmob",0.2f);
		
		
		Invoke ("LoadMenu",0.5f);

		if (!PlayerPrefs.HasKey ("isFirstTimeLaunch")) {
			PlayerPrefs.SetInt ("isFirstTimeLaunch", 1);
		}
	}


	public void ShowMoreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Developer");
	}

	void LoadMenu()
	{
		Application.LoadLevel("Menu");
	}

	void RequestAdmob(){


		
		if(PlayerPrefs.GetInt("NoAdsBuy") != 1)
		{
			AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID");
		}
	}

	public void ShowAd()
	{
		Debug.Log ("in  Show ad...");
		if (PlayerPrefs.GetInt ("isFirstTimeLaunch") != 1) {
			
			
			if(PlayerPrefs.GetInt("NoAdsBuy") != 1)
			{
				if(AdMobAndroid.isInterstitalReady())
				{
					AdMobAndroid.displayInterstital();
					// The next interstitial is requested 120 s after one is shown. If none is
					// ready, Unity Ads is shown instead.
					Invoke("RequestAdmob",120);	
				}
				else
				{
					Advertisement.Show();
				}
			}
		}
		PlayerPrefs.SetInt ("isFirstTimeLaunch", 2);
		
		
	}

}
