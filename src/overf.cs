/*
 * Draws the in-game HUD with immediate-mode GUI: a score panel, a countdown image and a
 * pause-styled button, all tinted by the static GUIalpha. When GameManager.over is 1, Update
 * lowers GUIalpha by 0.1 per frame, and FixedUpdate deactivates the object once GUIalpha reaches
 * zero. OnEnable restores full opacity.
 */
using UnityEngine;

public class overf : MonoBehaviour {
	
	public Texture scoreback;
	public Texture timeback0;
	public Texture timeback1;
	public Texture timeback2;
	public Texture timeback3;
	public Texture timeback4;
	
	public GUIStyle pausestyle;
	public GUIStyle scorestyle;
	public GUIStyle scorestylesmall;
	public GUIStyle scorestylesmallest;
	public GUIStyle topstyle;
	
	public static float GUIalpha=1f;
	
	public virtual void OnEnable (){
		GUIalpha=1f;
		}
		
	public void Update (){
		// Starting from 1, about ten frames take alpha to zero or just below it.
		if(GameManager.over==1&&GUIalpha>=0)
			GUIalpha-=0.1f;
		}
	
	public void FixedUpdate (){
		
		if(GUIalpha<=0)
		gameObject.SetActive(false);
		}
		
	public  void OnGUI () {
			
		GUI.color= new Color(1,1,1,GUIalpha);
		
		GUI.DrawTexture(new Rect(0,0,303,113),scoreback);
		
		// The font style shrinks with digit count: one style up to 99, one for 100 to 999, and one
		// for 1000 and above.
		if(GameManager.score<=99)
			GUI.Label(new Rect(58,-12,300,132),"" + GameManager.score,scorestyle);
		if(GameManager.score>99&&GameManager.score<=999)
			GUI.Label(new Rect(58,-12,300,132),"" +GameManager.score,scorestylesmall);
		if(GameManager.score>999)
			GUI.Label(new Rect(58,-12,300,132),"" +GameManager.score,scorestylesmallest);
		
		// A countdown below 0 shows timeback0, each unit range from 0 to 3 shows the next texture,
		// and 3 to 9 shows timeback4; above 9 nothing is drawn.
		if(GameManager.countdown<0)
			GUI.DrawTexture(new Rect(Screen.width*0.5f-135,Screen.height*0.2f-60,270,60),timeback0);
			
		if(GameManager.countdown>=0&&GameManager.countdown<1)
			GUI.DrawTexture(new Rect(Screen.width*0.5f-135,Screen.height*0.2f-60,270,60),timeback1);
			
		if(GameManager.countdown>=1&&GameManager.countdown<2)
			GUI.DrawTexture(new Rect(Screen.width*0.5f-135,Screen.height*0.2f-60,270,60),timeback2);
			
		if(GameManager.countdown>=2&&GameManager.countdown<3)
			GUI.DrawTexture(new Rect(Screen.width*0.5f-135,Screen.height*0.2f-60,270,60),timeback3);
		
		if(GameManager.countdown>=3&&GameManager.countdown<=9)
			GUI.DrawTexture(new Rect(Screen.width*0.5f-135,Screen.height*0.2f-60,270,60),timeback4);
			
		if(GUI.Button(new Rect(Screen.width-138,10,128,128),"",pausestyle))
		{
		}
		
	}
}
