/*
 * Starts the app in the menu scene with the beach scene hidden and audio unpaused.
 */
using UnityEngine;

[System.Serializable]
public class master : MonoBehaviour {

	public GameObject beachscene;
	public GameObject menuscene;

	void Start () {
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		AudioListener.pause = false;

		beachscene.SetActive(false);
		menuscene.SetActive(true);
	}
	
	void Update () {

	}
}
