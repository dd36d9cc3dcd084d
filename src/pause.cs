/*
 * Draws the pause screen with immediate-mode GUI in a 1280x800 layout scaled to the screen. It
 * shows a translucent side bar, the saved tempscore, and buttons that write GameManager's static
 * menu, sound and resetall fields or swap the beach scene for the menu scene.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	
	 public float native_width;
	 public float  native_height;
	
	public GameObject beachscene;
	public GameObject menuscene;
	public Texture white70;
	
		public GUIStyle backstyle;
		public GUIStyle pausedstyle;
		public GUIStyle playstyle;
		public GUIStyle soundonstyle;
		public GUIStyle soundoffstyle;
		public GUIStyle resetstyle;
		public GUIStyle scorestyle;
		public GUIStyle scorestylesmall;
		public GUIStyle scorestylesmallest;
	
	public pause()
	{
		native_width = 1280;
        native_height = 800;
	}
	
public virtual  void OnGUI () {
		
		// native_width is a float, so the division is not truncated; a 1920x1080 screen gives rx
		// 1.5 and ry 1.35, stretching the layout when aspect ratios differ.
		float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		// Lower depth draws on top, so this GUI sits above GUI scripts with a higher depth.
		GUI.depth = -2;
		
		GUI.color= new Color(1,1,1,.8f);
		GUI.DrawTexture(new Rect(1132,0,148,800),white70);
		GUI.color= new Color(1,1,1,1);
		
		if(GUI.Button(new Rect(10,10,128,128),"",backstyle))
		{ 
			beachscene.SetActive(false);
			menuscene.SetActive(true);
		
		}
		
		// The large paused panel is itself a button, and clicking it resumes like the play button.
		if(GUI.Button(new Rect(357,130,566,505),"",pausedstyle))
		{	GameManager.menu=0;
		}	
		if(GameManager.tempscore<=99)
			GUI.Label(new Rect(578,272,300,132),"" + GameManager.tempscore,scorestyle);
		if(GameManager.tempscore>99&&GameManager.tempscore<=999)
			GUI.Label(new Rect(578,272,300,132),"" +GameManager.tempscore,scorestylesmall);
		if(GameManager.tempscore>999)
			GUI.Label(new Rect(578,272,300,132),"" +GameManager.tempscore,scorestylesmallest);
		
		
		if(GUI.Button(new Rect(1142,10,128,128),"",playstyle))
		{ GameManager.menu=0;
		
		}
		
		if(GameManager.sound==1)
			if(GUI.Button(new Rect(1142,148,128,128),"",soundonstyle))
		{ GameManager.sound=0;
		
		}
		if(GameManager.sound==0)
			if(GUI.Button(new Rect(1142,148,128,128),"",soundoffstyle))
		{ GameManager.sound=1;
		
		}
		if(GUI.Button(new Rect(1142,662,128,128),"",resetstyle))
		{ GameManager.resetall=1;
		
		}
	}
}
