/*
 * Public handlers for menu buttons. Most of them load a scene by name with Application.LoadLevel,
 * and each target scene must be in the build settings. Others call GameConfigs.mee, start a
 * GoogleIAB purchase, or only log.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class menubtns : MonoBehaviour {

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Both Play and Next load the level selection scene.
	/// </summary>
	public void Play(){

		Application.LoadLevel ("LevelSelection");
	}

	public void Settings(){

		Application.LoadLevel ("Settings");

	}

	public void Store(){

		Application.LoadLevel ("Store");

	}
	/// <summary>
	/// The sound object is looked up by its exact name "SoundObj" and destroyed before the Menu
	/// scene loads. Renaming that object in the scene makes the lookup miss.
	/// </summary>
	public void Home(){
		GameObject soundObject = GameObject.Find ("SoundObj");
		Destroy (soundObject);

		Application.LoadLevel ("Menu");

	}

	public void More(){
		GameConfigs.mee.ShowMoreGames ();
		Debug.Log ("more...");

	}
	public void Next(){

		Application.LoadLevel ("LevelSelection");
	}

	/// <summary>
	/// MainLevel is loaded by a fixed name, so the level that plays after the reload does not
	/// depend on the CurrentLevel value read here.
	/// </summary>
	public void Retry(){

		int currentLevel = PlayerPrefs.GetInt ("CurrentLevel");
		Application.LoadLevel ("MainLevel");
	}

	/// <summary>
	/// This only starts the purchase of the given product id. Any purchase result is not handled in
	/// this method.
	/// </summary>
	public void Noads(){

		GoogleIAB.purchaseProduct ("com.moto.robot.pizza.delivery.noads");

		Debug.Log ("noads...");


	}
	public void Restore(){


		Debug.Log ("restore...");
	}
	public void Levels(){

		GoogleIAB.purchaseProduct ("com.moto.robot.pizza.delivery.unlocklevels");

		Debug.Log ("levels...");

	}

	public void Cars(){
	
		Debug.Log ("trucks...");

	}

	public void All(){
		Debug.Log ("trucks&levels...");
	}
}
