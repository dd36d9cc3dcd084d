/*
 * Runs one round of a timed scoring game, keeping its state in static fields that other scripts
 * read and write. Each valid star hit goes through hit, which adds a point and restarts the
 * countdown from a shorter value as the score climbs. Update counts the timer down and ends the
 * round at zero. It also switches between paused and running, plays the end-of-round sounds and
 * stores new best scores. Setting resetall to 1 makes the next Update restore every object and
 * value for a fresh round.
 */
using UnityEngine;

[System.Serializable]
public class GameManager : MonoBehaviour {

	/// <summary>
	/// Grows by 0.02 per fixed step up to 1, about one second at the default 0.02 s step. Until it
	/// reaches 1, Escape leaves for the menu scene; after that, Escape restarts the round.
	/// </summary>
	[System.NonSerialized]
	public static float backtime;
	/// <summary>
	/// 1 means paused: Update stops time and audio and shows the pause menu. 0 means running.
	/// </summary>
	[System.NonSerialized]
	public static int menu;
	[System.NonSerialized]
	public static int GUIon;

	public GameObject beachscene;
	public GameObject menuscene;

	[System.NonSerialized]
	public static int sound = 1;

	/// <summary>
	/// Set to 1 to ask for a full reset; Update does the reset on its next frame and sets this back
	/// to 0.
	/// </summary>
	[System.NonSerialized]
	public static int resetall;
	[System.NonSerialized]
	public static int score;
	/// <summary>
	/// The stored high score read before the round. Update overwrites the stored value as soon as
	/// score passes it, so this snapshot is what lets the clap test spot a new record.
	/// </summary>
	[System.NonSerialized]
	public static int tempscore;
	/// <summary>
	/// Counts up toward score on the end screen, one point per fixed step.
	/// </summary>
	[System.NonSerialized]
	public static int endscore;
	/// <summary>
	/// 1 once the round has ended; hit ignores stars while it is 1.
	/// </summary>
	[System.NonSerialized]
	public static int over;

	/// <summary>
	/// Starts at 10, which is above the 9 ceiling on the decrement in Update, so the timer stays
	/// frozen until the first hit lowers it.
	/// </summary>
	[System.NonSerialized]
	public static float countdown = 10;

	/// <summary>
	/// Countdown restart values, shortest at the highest score tier; m0time is used only at a score
	/// of exactly 9.
	/// </summary>
	[System.NonSerialized]
	public static float m0time = 5f;
	[System.NonSerialized]
	public static float m1time = 4.6f;
	[System.NonSerialized]
	public static float m2time = 4.3f;
	[System.NonSerialized]
	public static float m3time = 4f;
	[System.NonSerialized]
	public static float m4time = 3.95f;
	[System.NonSerialized]
	public static float m5time = 3.9f;
	[System.NonSerialized]
	public static float m6time = 3.85f;
	[System.NonSerialized]
	public static float m7time = 3.8f;
	[System.NonSerialized]
	public static float m8time = 3.75f;
	[System.NonSerialized]
	public static float m9time = 3.7f;
	[System.NonSerialized]
	public static float m10time = 3.65f;
	
	/// <summary>
	/// Lower bounds of the score tiers used by hit and by the medal box; the logic assumes they
	/// rise in steps of ten.
	/// </summary>
	[System.NonSerialized]
	public static int ScoreThreshold1 = 10;
	[System.NonSerialized]
	public static int ScoreThreshold2 = 20;
	[System.NonSerialized]
	public static int ScoreThreshold3 = 30;
	[System.NonSerialized]
	public static int ScoreThreshold4 = 40;
	[System.NonSerialized]
	public static int ScoreThreshold5 = 50;
	[System.NonSerialized]
	public static int ScoreThreshold6 = 60;
	[System.NonSerialized]
	public static int ScoreThreshold7 = 70;
	[System.NonSerialized]
	public static int ScoreThreshold8 = 80;
	[System.NonSerialized]
	public static int ScoreThreshold9 = 90;
	[System.NonSerialized]
	public static int ScoreThreshold10 = 100;

	public AudioClip pop;
	/// <summary>
	/// Each of these latches makes its sound play only once per round; the reset clears them.
	/// </summary>
	public bool popped;
	public AudioClip clap;
	public bool clapped;
	public AudioClip LolSound;
	public bool lolled;

	public bool Milestone1Reached;
	public bool Milestone2Reached;
	public bool Milestone3Reached;
	public bool Milestone4Reached;
	public bool Milestone5Reached;
	public bool Milestone6Reached;
	public bool Milestone7Reached;
	public bool Milestone8Reached;
	public bool Milestone9Reached;
	public bool Milestone10Reached;

	public GameObject ballspawn;
	public GameObject blockspawn1;
	public GameObject blockspawn2;
	public GameObject blockspawn3;

	public GameObject white;
	public GameObject thumbsobject;
	public GameObject mainball;
	public GameObject PlayerOneBlock;
	public GameObject PlayerTwoBlock;
	public GameObject PlayerThreeBlock;
	public GameObject shineball;

	/// <summary>
	/// Random.Range with int bounds excludes the upper one, so this is 1 or 2.
	/// </summary>
	public int starselect;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject star4;
	public GameObject star5;
	public GameObject star6;
	public GameObject star7;
	public GameObject star8;
	public GameObject star9;

	public GameObject medalbox;

	public GameObject pausebutton;
	public GameObject endhide;
	public GameObject endfull;
	public GameObject endfade;
	public GameObject endcontrol;
	public GameObject pausemenu;
	public GameObject score1;
	public GameObject score2;
	public GameObject time1;
	public GameObject overfade;
	public GameObject timefade;
	public GUIStyle scorestyle;

	/// <summary>
	/// Sets up the first round, mirroring most of the reset block in Update.
	/// </summary>
	void Start () {

		audio.volume=0.7f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		resetall = 0;

		menu = 0; 
		backtime = 0;
		countdown = 10;
		score = 0;
		over = 0;
		starselect = Random.Range(1,3);

		pausebutton.SetActive(true);

		time1.SetActive(false);
		overfade.SetActive(false);
		endfade.SetActive(false);
		endfull.SetActive(false);
		endcontrol.SetActive(false);
		endhide.SetActive(false);
		timefade.SetActive(false);
		medalbox.SetActive(false);

		ballspawn.SetActive(false);
		blockspawn1.SetActive(false);
		blockspawn2.SetActive(false);
		blockspawn3.SetActive(false);

		endscore = 0;
		tempscore = PlayerPrefs.GetInt("HighScore");
		GUIon = 0;
		popped = false;
		clapped = false;
		lolled = false;

		Milestone1Reached = false;
		Milestone2Reached = false;
		Milestone3Reached = false;
		Milestone4Reached = false;
		Milestone5Reached = false;
		Milestone6Reached = false;
		Milestone7Reached = false;
		Milestone8Reached = false;
		Milestone9Reached = false;
		Milestone10Reached = false;

		// Leaves only star1 active.
		if(starselect==1)
		{
			star2.SetActive(false);
			star3.SetActive(false);
			star4.SetActive(false);
			star5.SetActive(false);
			star6.SetActive(false);
			star7.SetActive(false);
			star8.SetActive(false);
			star9.SetActive(false);
		}

		// Leaves only star4 active, since star4 is the one not turned off.
		if(starselect==2)
		{
			star1.SetActive(false);
			star2.SetActive(false);
			star3.SetActive(false);
		star5.SetActive(false);
			star6.SetActive(false);
			star7.SetActive(false);
			star8.SetActive(false);
			star9.SetActive(false);
		}
    }
	
	/// <summary>
	/// A manager enabled before any point is scored, or after a finished round, asks for a reset on
	/// its next Update. It also reloads the high-score snapshot.
	/// </summary>
	public void OnEnable () {

		tempscore = PlayerPrefs.GetInt("HighScore");
		if (score == 0 || over == 1) resetall = 1;
	}

	/// <summary>
	/// Switches to the paused state unless the round has already ended.
	/// </summary>
	public void OnApplicationPause (){

		if (over == 0) menu = 1;
	}

	/// <summary>
	/// FixedUpdate does not run while Time.timeScale is 0, so the pause freezes both counters here.
	/// </summary>
	void FixedUpdate () {

		// MAINalpha belongs to EndScreen; the count runs only while that value is 0 or more.
		if (over == 1 && endscore<score && EndScreen.MAINalpha >= 0) endscore += 1;
		if (backtime < 1) backtime += 0.02f;
	}

	/// <summary>
	/// Only the names star1 to star9 count, and only while the round is on. Example: a hit taking
	/// score from 24 to 25 falls in [20, 30), so countdown becomes m2time, 4.3 s.
	/// </summary>
	public static void hit(string star){

	if (star == "star1" || star== "star2" || star== "star3" ||
		star == "star4" || star == "star5" || star == "star6" || 
		star== "star7" || star== "star8" || star== "star9") 
	if (over == 0) {
			score += 1;
			if (score >= ScoreThreshold10) countdown = m10time;
			if (score < ScoreThreshold10 && score >= ScoreThreshold9) countdown = m9time;
			if (score < ScoreThreshold9 && score >= ScoreThreshold8) countdown = m8time;
			if (score < ScoreThreshold8 && score >= ScoreThreshold7) countdown = m7time;
			if (score < ScoreThreshold7 && score >= ScoreThreshold6) countdown = m6time;
			if (score < ScoreThreshold6 && score >= ScoreThreshold5) countdown = m5time;
			if (score < ScoreThreshold5 && score >= ScoreThreshold4) countdown = m4time;
			if (score < ScoreThreshold4 && score >= ScoreThreshold3) countdown = m3time;
			if (score < ScoreThreshold3 && score >= ScoreThreshold2) countdown = m2time;
			if (score < ScoreThreshold2 && score >= ScoreThreshold1) countdown = m1time;
			// Scores 1 to 9 take these fixed values, from 6.5 s at 6 or less down to 5 s at 9.
			// Scores 10 and up use the tier checks above.
			if (score == 9) countdown = m0time;
			if (score == 8) countdown = 5.5f;
			if (score == 7) countdown = 6f;
			if (score <= 6) countdown = 6.5f;
		}
	}

	void Update () {

		// The pop plays at every round end. The clap needs at least 10 points and a beat of the
		// stored best. The third sound plays only when the final score is exactly 1.
		if (over == 1 && !popped) { popped = true; audio.PlayOneShot(pop);}
		if (over == 1 && !clapped && score >= ScoreThreshold1 && score > tempscore) { clapped = true; audio.PlayOneShot(clap); }	
		if (over == 1 && !lolled && score == 1) { lolled = true; audio.PlayOneShot(LolSound); }

		// Inside the first second after a start or reset, Escape swaps to the menu scene. Later,
		// Escape restarts the round.
		if (backtime < 1 && Input.GetKeyDown(KeyCode.Escape))
		{
			beachscene.SetActive(false);
			menuscene.SetActive(true);
		}

		if (backtime >= 1 && Input.GetKeyDown(KeyCode.Escape)) resetall = 1;

		// F adds a point without going through hit, so the countdown is left as it was. E ends the
		// round at once.
		if (Input.GetKeyDown("f")) score++;
		if (Input.GetKeyDown("e")) over = 1;

		if (resetall == 1)
		{
			mainball.transform.position = new Vector3(0, 0.7549f, 0.0f);
			mainball.transform.localEulerAngles = new Vector3(0.0f,0.0f,0.0f);
			mainball.rigidbody2D.isKinematic = true;
			mainball.rigidbody2D.isKinematic = false;

			PlayerOneBlock.transform.localEulerAngles = new Vector3(0.0f,0.0f,0.0f);
			PlayerOneBlock.rigidbody2D.isKinematic = true;
			PlayerOneBlock.rigidbody2D.isKinematic = false;
			
			PlayerTwoBlock.transform.localEulerAngles = new Vector3(0.0f,0.0f,0.0f);
			PlayerTwoBlock.rigidbody2D.isKinematic = true;
			PlayerTwoBlock.rigidbody2D.isKinematic = false;
			
			PlayerThreeBlock.transform.localEulerAngles = new Vector3(0.0f,0.0f,0.0f);
			PlayerThreeBlock.rigidbody2D.isKinematic = true;
			PlayerThreeBlock.rigidbody2D.isKinematic = false;

			shineball.transform.position = new Vector3(0, 0.7549f, 0.0f);
			shineball.rigidbody2D.isKinematic = true;
			shineball.rigidbody2D.isKinematic = false;

			// Resets the shared fade values read by the other end-screen and overlay scripts.
			thumbs.TUTalpha = 1f;
			timefadescript.TIMEalpha = 0;
			medalboxscript.BOXalpha = 1f;
			medalboxscript.time = 0;
			overf.GUIalpha = 1f;
			EndScreen.MAINalpha = 0;
			whitefade.WHITEalpha = 1f;

			menu = 0;
			backtime = 0;
			countdown = 10;
			score = 0;
			over = 0;
			starselect = Random.Range(1,3);
		
			pausebutton.SetActive(true);

			thumbsobject.SetActive(true);
			time1.SetActive(false);
			overfade.SetActive(false);
			endfade.SetActive(false);
			endfull.SetActive(false);
			endcontrol.SetActive(false);
			endhide.SetActive(false);
			timefade.SetActive(false);
			medalbox.SetActive(false);

			ballspawn.SetActive(false);
			blockspawn1.SetActive(false);
			blockspawn2.SetActive(false);
			blockspawn3.SetActive(false);

			white.SetActive(true);

			endscore = 0;
			tempscore = PlayerPrefs.GetInt("HighScore");
			GUIon = 0;
			popped = false;
			clapped = false;
			lolled = false;

			Milestone1Reached = false;
			Milestone2Reached = false;
			Milestone3Reached = false;
			Milestone4Reached = false;
			Milestone5Reached = false;
			Milestone6Reached = false;
			Milestone7Reached = false;
			Milestone8Reached = false;
			Milestone9Reached = false;
			Milestone10Reached = false;

			// Turns all stars off first, then enables star1 or star4, so the previous round's star
			// state does not carry over.
			if(starselect==1)
			{
				star1.SetActive(false);
				star2.SetActive(false);
				star3.SetActive(false);
				star4.SetActive(false);
				star5.SetActive(false);
				star6.SetActive(false);
				star7.SetActive(false);
				star8.SetActive(false);
				star9.SetActive(false);
				star1.SetActive(true);
			}
			
			if(starselect==2)
			{
				star1.SetActive(false);
				star2.SetActive(false);
				star3.SetActive(false);
				star4.SetActive(false);
				star5.SetActive(false);
				star6.SetActive(false);
				star7.SetActive(false);
				star8.SetActive(false);
				star9.SetActive(false);
				star4.SetActive(true);
			}

			// The spawned ball and blocks are moved back above the play area and hidden; they are
			// shown again when the round ends, under the same preference checks.
			if (PlayerPrefs.GetInt("spawnball")==0)
			{
			ballspawn.transform.position = new Vector3(-3, 7, 0.0f);
			ballspawn.transform.localEulerAngles = new Vector3(0, 0, 0.0f);
			ballspawn.rigidbody2D.isKinematic = true;
			ballspawn.rigidbody2D.isKinematic = false;
			ballspawn.SetActive(false);
			}
			
			if (PlayerPrefs.GetInt("spawnblocks")==1)
			{
			blockspawn1.transform.position = new Vector3(-5, 7, 0.0f);
			blockspawn1.transform.localEulerAngles = new Vector3(0, 0, 0.0f);
			blockspawn1.rigidbody2D.isKinematic = true;
			blockspawn1.rigidbody2D.isKinematic = false;
			blockspawn1.SetActive(false);
			
			blockspawn2.transform.position = new Vector3(1, 8, 0.0f);
			blockspawn2.transform.localEulerAngles = new Vector3(0, 0, 0.0f);
			blockspawn2.rigidbody2D.isKinematic = true;
			blockspawn2.rigidbody2D.isKinematic = false;
			blockspawn2.SetActive(false);
			
			blockspawn3.transform.position = new Vector3(4, 7, 0.0f);
			blockspawn3.transform.localEulerAngles = new Vector3(0, 0, 0.0f);
			blockspawn3.rigidbody2D.isKinematic = true;
			blockspawn3.rigidbody2D.isKinematic = false;
			blockspawn3.SetActive(false);
			}

			// Cleared last so a reset runs exactly once per request.
			resetall = 0;
		}

		// Both stored scores only ever increase; they are written as soon as a round's score
		// passes them, not only at the end of the round.
		if (score > PlayerPrefs.GetInt("HighScore")) PlayerPrefs.SetInt("HighScore", score);
		if (score > PlayerPrefs.GetInt("HiddenScore")) PlayerPrefs.SetInt("HiddenScore", score);
		// Time.deltaTime is 0 while paused, so the timer freezes. Below -1 the decrement stops,
		// but by then the next line has already ended the round.
		if (countdown >= -1 && countdown <= 9 && over==0) countdown -= Time.deltaTime;
		if (countdown <= 0) over = 1;

		// Runs every frame while the round is over, hiding the HUD and showing the end controls.
		if (over == 1)
		{
			pausebutton.SetActive(false);
			endcontrol.SetActive(true);
			score1.SetActive(false);
			score2.SetActive(false);
			time1.SetActive(false);
			timefade.SetActive(false);
			// The over-fade object is shown only while its alpha is still visible.
			if (overf.GUIalpha >= 0.01f) overfade.SetActive(true);

			if (PlayerPrefs.GetInt("spawnball")==0) ballspawn.SetActive(true);
			if (PlayerPrefs.GetInt("spawnblocks")==1)
				{
				blockspawn1.SetActive(true);
				blockspawn2.SetActive(true);
				blockspawn3.SetActive(true);
				}
		}
		
		// At score 1 only the fading timer shows; from 2 onward the plain timer replaces it.
		if (menu == 0 && over == 0 && countdown>=0 && countdown <= 9)
			{
				if (score == 1) timefade.SetActive(true);
				if (score >= 2) {time1.SetActive(true); timefade.SetActive(false); }
			}

		// timeScale 0 also stops FixedUpdate, so the fade and count-up values stay fixed until
		// menu returns to 0.
		if (menu == 1)
		{
			AudioListener.pause = true;
			Time.timeScale = 0;
			pausemenu.SetActive(true);
			pausebutton.SetActive(false);
			time1.SetActive(false);
			timefade.SetActive(false);
			score1.SetActive(false);
			score2.SetActive(false);
		}
		// The score HUD and pause button come back only if the round is still on.
		if (menu == 0)
		{
			AudioListener.pause = false;
			Time.timeScale = 1;
			pausemenu.SetActive(false);
			if (over==0) 
			{
				score1.SetActive(true);
				score2.SetActive(true);
				pausebutton.SetActive(true);
			}
		}
		// Any value of sound other than 0 or 1 leaves the volume as it was.
		if (sound==1) AudioListener.volume = 1f; //audio ON
		if (sound==0) AudioListener.volume = 0f; //audio OFF
	}
}
