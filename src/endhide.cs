/*
 * Draws the collapsed end-of-round bar across the top with back, show-results, replay and sound
 * buttons, each writing a GameManager field or swapping scene objects.
 */
using UnityEngine;

public class endhide : MonoBehaviour {
	public float native_width = 1280f;
	public float native_height = 800f;
	public GameObject beachscene;
	public GameObject menuscene;
	public GUIStyle backstyle;
	public GUIStyle openstyle;
	public GUIStyle playstyle;
	public GUIStyle soundonstyle;
	public GUIStyle soundoffstyle;
	public Texture white70;
	void OnGUI () {
		//MAIN INTERFACE BEHAVIOR
		var rx = Screen.width / native_width;
		var ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		GUI.DrawTexture(new Rect (0, 0, 1280, 148), white70);
		//LEVEL SELECT MENU
		if (GUI.Button (new Rect (10,10,128,128), "", backstyle)){
			beachscene.SetActive(false);
			menuscene.SetActive(true);
		}
		
		//HIDE/SHOW
		if (GUI.Button (new Rect (1142,10,128,128), "",openstyle)){
			// GUIon 1 makes endcontrol bring endfull back and hide this bar.
			GameManager.GUIon = 1;
		}
		
		//RESET
		if (GUI.Button (new Rect (511,10,258,128), "",playstyle)){
			GameManager.resetall = 1;
		}
		
		//SOUND ON/OFF
		if (GameManager.sound == 1) {
			if(GUI.Button (new Rect (148,10,128,128), "",soundonstyle)) {
				GameManager.sound = 0;
			}
		}
		if (GameManager.sound == 0) {
			if(GUI.Button (new Rect (148,10,128,128), "",soundoffstyle)){
				GameManager.sound = 1;
			}
		}
	}
}
