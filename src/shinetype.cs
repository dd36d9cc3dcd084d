/*
 * Sets this object's sprite from the saved "balltype" preference, the same value BallController
 * uses for the ball sprite. Values 0 to 5 and 12 to 17 use oball, 6 to 11 use omarble, and 18 to
 * 23 each have their own sprite.
 */
using UnityEngine;

public class shinetype : MonoBehaviour {
		
	public Sprite oball;
	public Sprite omarble;
	public Sprite ShineSprite18;
	public Sprite ShineSprite19;
	public Sprite ShineSprite20;
	public Sprite ShineSprite21;
	public Sprite ShineSprite22;
	public Sprite ShineSprite23;
	
/// <summary>
/// A missing key reads as 0 and gives oball; values below 0 or above 23 match nothing and keep the
/// scene's sprite.
/// </summary>
public virtual void OnEnable (){ 
			if(PlayerPrefs.GetInt("balltype")>=0&&PlayerPrefs.GetInt("balltype")<=5)
				GetComponent<SpriteRenderer>().sprite = oball;
			 
            if(PlayerPrefs.GetInt("balltype")>=6&&PlayerPrefs.GetInt("balltype")<=11)
				GetComponent<SpriteRenderer>().sprite = omarble;
            if(PlayerPrefs.GetInt("balltype")>=12&&PlayerPrefs.GetInt("balltype")<=17)
				GetComponent<SpriteRenderer>().sprite = oball;
			 
			if(PlayerPrefs.GetInt("balltype")==18)
				GetComponent<SpriteRenderer>().sprite = ShineSprite18;
			if(PlayerPrefs.GetInt("balltype")==19)
				GetComponent<SpriteRenderer>().sprite = ShineSprite19;
			if(PlayerPrefs.GetInt("balltype")==20)
				GetComponent<SpriteRenderer>().sprite = ShineSprite20;
			if(PlayerPrefs.GetInt("balltype")==21)
				GetComponent<SpriteRenderer>().sprite = ShineSprite21;
			if(PlayerPrefs.GetInt("balltype")==22)
				GetComponent<SpriteRenderer>().sprite = ShineSprite22;
			if(PlayerPrefs.GetInt("balltype")==23)
				GetComponent<SpriteRenderer>().sprite = ShineSprite23;
        }
		
	public virtual void Update (){
		}
	
}
