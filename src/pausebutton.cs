/*
 * Draws in-game buttons in a 1280x800 layout scaled to the screen: a pause button at top right
 * sets GameManager.menu to 1, and a muted button, drawn only while GameManager.sound is 0, sets
 * sound back to 1.
 */
using UnityEngine;

public class pausebutton : MonoBehaviour {
	
	 public float native_width;
	 public float  native_height;
	
	public GUIStyle pausestyle;
	public GUIStyle mutedstyle;
	
	public pausebutton()
	{
		native_width = 1280;
        native_height = 800;
	}
	
public virtual  void OnGUI () {
		
		float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));

		if(GUI.Button(new Rect(1142,10,128,128),"",pausestyle))
		{ GameManager.menu=1;
		
		}
		
		if(GameManager.sound==0)
			if(GUI.Button(new Rect(10,150,128,128),"",mutedstyle))
		{ GameManager.sound=1;
		
		}

	}
}
