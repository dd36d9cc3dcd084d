/*
 * Controls a 2D ball. On enable it picks a sprite from the saved "balltype" preference. Each
 * physics step it turns touches in the lower screen corners, and the A and D keys, into torque and
 * a small sideways force. On any trigger contact it waits 0.05 seconds, then plays a gong or coin
 * sound based on GameManager's static score, thresholds and over flag.
 */
using UnityEngine;
using System.Collections;

public class BallController : MonoBehaviour {
	 /// <summary>
	 /// Torque applied per physics step while a control is held; a value saved in the Inspector
	 /// replaces the constructor's 0.09.
	 /// </summary>
	 public float speed;
	public AudioClip Coin;
	public  AudioClip Gong;
	public GameObject medalbox;
	
		/// <summary>
		/// Sprites BallSprite0 to BallSprite17 match "balltype" values 0 to 17; bnone is used for
		/// 18 and above.
		/// </summary>
		public Sprite BallSprite0;
	public Sprite BallSprite1;
	public Sprite BallSprite2;
	public Sprite BallSprite3;
	public Sprite BallSprite4;
	public Sprite BallSprite5;
	
	public Sprite BallSprite6;
	public Sprite BallSprite7;
	public Sprite BallSprite8;
	public Sprite BallSprite9;
	public Sprite BallSprite10;
	public Sprite BallSprite11;
	
	public Sprite BallSprite12;
	public Sprite BallSprite13;
	public Sprite BallSprite14;
	public Sprite BallSprite15;
	public Sprite BallSprite16;
	public Sprite BallSprite17;
	public Sprite bnone;
	
	
	 public BallController()
	 {
		speed=0.09f;
	}
		
	/// <summary>
	/// GetInt returns 0 for a missing key, so a fresh install shows BallSprite0; a negative value
	/// matches no check and keeps the scene's sprite.
	/// </summary>
	public virtual void OnEnable (){ 
			if(PlayerPrefs.GetInt("balltype")==0)
				GetComponent<SpriteRenderer>().sprite = BallSprite0;
            if(PlayerPrefs.GetInt("balltype")==1)
				GetComponent<SpriteRenderer>().sprite = BallSprite1;
			if(PlayerPrefs.GetInt("balltype")==2)
				GetComponent<SpriteRenderer>().sprite = BallSprite2;
			if(PlayerPrefs.GetInt("balltype")==3)
				GetComponent<SpriteRenderer>().sprite = BallSprite3;
			if(PlayerPrefs.GetInt("balltype")==4)
				GetComponent<SpriteRenderer>().sprite = BallSprite4;
            if(PlayerPrefs.GetInt("balltype")==5)
				GetComponent<SpriteRenderer>().sprite = BallSprite5;
			 
            if(PlayerPrefs.GetInt("balltype")==6)
				GetComponent<SpriteRenderer>().sprite = BallSprite6;
            if(PlayerPrefs.GetInt("balltype")==7)
				GetComponent<SpriteRenderer>().sprite = BallSprite7;
            if(PlayerPrefs.GetInt("balltype")==8)
				GetComponent<SpriteRenderer>().sprite = BallSprite8;
            if(PlayerPrefs.GetInt("balltype")==9)
				GetComponent<SpriteRenderer>().sprite = BallSprite9;
            if(PlayerPrefs.GetInt("balltype")==10)
				GetComponent<SpriteRenderer>().sprite = BallSprite10;
           if(PlayerPrefs.GetInt("balltype")==11)
				GetComponent<SpriteRenderer>().sprite = BallSprite11;
			
			if(PlayerPrefs.GetInt("balltype")==12)
				GetComponent<SpriteRenderer>().sprite = BallSprite12;
            if(PlayerPrefs.GetInt("balltype")==13)
				GetComponent<SpriteRenderer>().sprite = BallSprite13;
            if(PlayerPrefs.GetInt("balltype")==14)
				GetComponent<SpriteRenderer>().sprite = BallSprite14;
            if(PlayerPrefs.GetInt("balltype")==15)
				GetComponent<SpriteRenderer>().sprite = BallSprite15;
            if(PlayerPrefs.GetInt("balltype")==16)
				GetComponent<SpriteRenderer>().sprite = BallSprite16;
           if(PlayerPrefs.GetInt("balltype")==17)
				GetComponent<SpriteRenderer>().sprite = BallSprite17;
			if(PlayerPrefs.GetInt("balltype")>=18)
				GetComponent<SpriteRenderer>().sprite = bnone;
        }
		
		public virtual IEnumerator OnTriggerEnter2D () {
		yield return new WaitForSeconds(0.05f);
		// The ten threshold comparisons use exact equality, so the gong and medalbox only come
		// when the score sits exactly on a threshold at the moment it is read.
		if(GameManager.over==0)
				if (GameManager.score==GameManager.ScoreThreshold1||GameManager.score==GameManager.ScoreThreshold2||GameManager.score==GameManager.ScoreThreshold3||GameManager.score==GameManager.ScoreThreshold4||GameManager.score==GameManager.ScoreThreshold5||GameManager.score==GameManager.ScoreThreshold6||GameManager.score==GameManager.ScoreThreshold7||GameManager.score==GameManager.ScoreThreshold8||GameManager.score==GameManager.ScoreThreshold9||GameManager.score==GameManager.ScoreThreshold10 )
			{
				audio.PlayOneShot(Gong);
				medalbox.SetActive(true);
			}
				else{
			    audio.PlayOneShot(Coin);
				audio.pitch=Random.Range(0.95f,1.05f);	
			}
		// Once over is 1, every contact plays the coin sound; values other than 0 or 1 play
		// nothing.
		if(GameManager.over==1)
		{
			audio.PlayOneShot(Coin);
				audio.pitch=Random.Range(0.95f,1.05f);	
		}
		
		}
		
	public virtual void FixedUpdate (){
		// Touch positions are pixels from the bottom left, so each zone is the lower 60% of an
		// outer 30% strip; at 1280x800 the left zone is x 0–384, y 0–480.
		Rect leftTouch = new Rect(0, 0, Screen.width * 0.3f, Screen.height * 0.6f);
		Rect rightTouch = new Rect(Screen.width * 0.7f, 0, Screen.width * 0.3f, Screen.height * 0.6f);
		// Only the first touch is read, and the zones do not overlap, so one touch pushes in one
		// direction at most.
		if (Input.touchCount > 0) {
			Vector2 touchPos = Input.GetTouch(0).position;
			print(touchPos);
			if (leftTouch.Contains(touchPos)) {
				rigidbody2D.AddTorque(speed);
				rigidbody2D.AddForce(Vector2.right * -0.1f);
			}
			if (rightTouch.Contains(touchPos)) {
				rigidbody2D.AddTorque(-speed);
				rigidbody2D.AddForce(Vector2.right * 0.1f);
			}
		}
		
		
		// The keys repeat the touch actions and add to them if both are active in the same step.
		if (Input.GetKey("a"))
		{
			rigidbody2D.AddTorque( speed);
			rigidbody2D.AddForce(Vector2.right * -0.1f);
		}
		
		if (Input.GetKey("d"))
		{
			rigidbody2D.AddTorque( -speed);
			rigidbody2D.AddForce(Vector2.right * 0.1f);
		}
	}
	
}
