/*
 * Pauses and resumes the game by setting Time.timeScale to 0 or 1 and swapping between two UI
 * objects. The Escape key and the named buttons in OnButtonClick change the same state. Pausemenu
 * is shown while the game runs and ResumeMenuParent while it is paused. Start hides
 * ResumeMenuParent, so the scene begins in the running state.
 */
using UnityEngine;

public class pausemenu : MonoBehaviour {
    public GameObject ResumeMenuParent;
    public GameObject Pausemenu;
   
    

	// Use this for initialization
	void Start () {
        ResumeMenuParent.SetActive(false);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Paused is detected only as timeScale exactly 0. Any other value, such as 0.5, counts
            // as running, so Escape pauses it.
            if (Time.timeScale != 0)
            {
                Time.timeScale = 0;
                Pausemenu.SetActive(false);
                ResumeMenuParent.SetActive(true);
            }
            else
            {
                Time.timeScale = 1;
                ResumeMenuParent.SetActive(false);
                Pausemenu.SetActive(true);
            }
        }
    }

    /// <summary>
    /// The ButtonName string must match one of the four case labels exactly. Any other string does
    /// nothing.
    /// </summary>
    public void OnButtonClick(string ButtonName)
    {
        switch (ButtonName)
        {
            case "Pause":
                Time.timeScale = 0;
                Pausemenu.SetActive(false);
                ResumeMenuParent.SetActive(true);
                break;
            case "Resume":
                Time.timeScale = 1;
                ResumeMenuParent.SetActive(false);
                Pausemenu.SetActive(true);
                break;
            // timeScale is a global value that outlasts a scene load, so it is set back to 1
            // before reloading; otherwise the reloaded scene would start frozen. PlayerPrefs
            // "health" is reset to 3 first, so the reloaded scene reads the new value.
            case "Retry":
                Time.timeScale = 1;
                PlayerPrefs.SetInt("health", 3);
                // Application.LoadLevel completes at the end of the frame, so the lines after it
                // still run on this scene's objects.
                Application.LoadLevel(Application.loadedLevelName);
                Time.timeScale = 1;
                ResumeMenuParent.SetActive(false);
                print("play btn Clicked");
                break;
            // timeScale is restored before leaving, so the Menu scene's tweens and delayed calls
            // are not frozen.
            case "Home":
                Time.timeScale = 1;
                Application.LoadLevel("Menu");
                ResumeMenuParent.SetActive(false);
                break;
                
               
                
        }
    }
}
