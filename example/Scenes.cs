// The start: does Unity's part for the game's scripts on the engine stand-in in stubs/. Scenes are
// not written here, so this builds each scene that the scripts load by name from the scripts that
// its code implies, and turns typed commands into button calls, keys and frames.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	/// <summary>
	/// Starts clean with the first scene: the boot object, which keeps itself and loads Menu.
	/// </summary>
	public static void Start (string prefsFile) {
		Engine.Reset (prefsFile);
		Engine.buildScene = Build;
		GameObject boot = new GameObject ("GameConfigs");
		boot.AddComponent<GameConfigs> ();
		boot.AddComponent<AndroidInApps> ();
	}

	/// <summary>
	/// One command: a button's name, a key's name with the seconds to hold it or not, "wait S" or "look";
	/// each runs its frames (one when no seconds are given), and look prints the scene after its frame.
	/// </summary>
	public static void Do (string command) {
		string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		int frames = words.Length > 1 ? (int) Math.Round (float.Parse (words [1], CultureInfo.InvariantCulture) * 60) : 1;
		bool isKey = Enum.TryParse (words [0], out KeyCode key) && Enum.IsDefined (key);
		if (isKey)
			Engine.Press (key);
		else if (words [0] != "wait" && words [0] != "look")
			Click (words [0]);
		for (int i = 0; i < Math.Max (frames, 1); i++)
			Engine.Frame ();
		if (isKey)
			Engine.Release (key);
		if (words [0] == "look")
			Look ();
	}

	/// <summary>
	/// As the scene's buttons would: the public method of that name on menubtns, soundon_off or
	/// playermove, else the pause menu's OnButtonClick.
	/// </summary>
	static void Click (string button) {
		foreach (MonoBehaviour script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour> ()) {
			if (!(script is menubtns || script is soundon_off || script is playermove))
				continue;
			MethodInfo method = script.GetType ().GetMethod (button, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			if (method != null) {
				method.Invoke (script, null);
				return;
			}
		}
		pausemenu pause = UnityEngine.Object.FindObjectsOfType<pausemenu> ().FirstOrDefault ();
		if (pause != null)
			pause.OnButtonClick (button);
		else
			Console.WriteLine ("no button " + button + " here");
	}

	static void Look () {
		Console.WriteLine ("scene " + Application.loadedLevelName + ", volume " + AudioListener.volume);
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform> ())
			Console.WriteLine ("  " + t.gameObject.name + " at " + t.position + " turned " + t.eulerAngles + " " + t.GetComponent<Text> ()?.text);
	}

	static void Build (string name) {
		Console.WriteLine ("Scene " + name);
		switch (name) {
		case "Menu":
			Add<menuanim> ("menuanim");
			Add<menubtns> ("menubtns");
			break;
		case "LevelSelection":
			Add<leveselanim> ("leveselanim");
			Add<levellocksnew> ("levellocksnew");
			Add<menubtns> ("menubtns");
			break;
		case "Settings":
			Add<settingsanim> ("settingsanim");
			Add<soundon_off> ("soundon_off").sound_off.SetActive (false);
			Add<menubtns> ("menubtns");
			break;
		case "Store":
			Add<storeanim> ("storeanim");
			Add<menubtns> ("menubtns");
			break;
		case "LevelFail":
			Add<failanim> ("failanim");
			Add<menubtns> ("menubtns");
			break;
		case "MainLevel":
			GameObject player = new GameObject ("player") { tag = "Player" };
			player.AddComponent<Collider> ();
			Add<playermove> (player).speed = 5;
			Add<tirerotate> ("tire");
			Add<camerafollow> ("camera").target = player.transform;
			Add<timerscript> ("timer").time_to_complete = 30;
			Add<pausemenu> ("pausemenu");
			Destination ("Destination", 5);
			Destination ("Destination1", 10);
			Add<playercontroller> ("playercontroller").speed = 0.1f;
			GameObject body = new GameObject ("movementscript");
			body.AddComponent<Rigidbody> ();
			Add<movementscript> (body).speed = 10;
			body.transform.position = new Vector3 (5, 0, 0);
			break;
		}
	}

	/// <summary>
	/// A destination ahead of the player, tagged and named alike, with its help signs hidden.
	/// </summary>
	static void Destination (string tag, float z) {
		Destinationpoint point = Add<Destinationpoint> (tag);
		point.gameObject.tag = tag;
		point.gameObject.AddComponent<Collider> ();
		point.transform.position = new Vector3 (0, 0, z);
		point.help1.SetActive (false);
		point.help2.SetActive (false);
	}

	static T Add<T> (string name) where T : MonoBehaviour, new () {
		return Add<T> (new GameObject (name));
	}

	/// <summary>
	/// Adds the script, with an object of its own, named after the field, for each GameObject and Text field.
	/// </summary>
	static T Add<T> (GameObject owner) where T : MonoBehaviour, new () {
		T script = owner.AddComponent<T> ();
		foreach (FieldInfo field in typeof (T).GetFields ()) {
			if (field.FieldType == typeof (GameObject))
				field.SetValue (script, new GameObject (field.Name));
			else if (field.FieldType == typeof (Text))
				field.SetValue (script, new GameObject (field.Name).AddComponent<Text> ());
		}
		return script;
	}
}
