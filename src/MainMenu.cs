/*
 * Draws the main menu with Unity's immediate-mode GUI in a fixed 1280x800 layout that is scaled to
 * the screen. Static ints hold the current page, the side-panel state and the exit dialog, and
 * OnGUI switches between them. OnEnable resets that state, Update handles the keyboard shortcuts,
 * the Escape toggle and the hidden unlock counter, and FixedUpdate counts down the delay before
 * Escape is accepted. Player choices persist in PlayerPrefs: the selected ball index, two spawn
 * toggles, the high score, and a hidden score that decides which ball rows can be picked. Starting
 * play hides menuscene and shows beachscene.
 */
using System;
using UnityEngine; 

[Serializable]
public class MainMenu : MonoBehaviour
{
	/// <summary>
	/// Reference layout width; every Rect below is written in this 1280-wide space, and OnGUI
	/// scales it to the real screen.
	/// </summary>
	public float native_width = 1280;
	/// <summary>
	/// Reference layout height, paired with native_width to build the GUI scale matrix.
	/// </summary>
	public float native_height = 800;

	/// <summary>
	/// Activated when Play or Continue is clicked, at the same moment menuscene is deactivated.
	/// </summary>
	public GameObject beachscene;
	public GameObject menuscene;

	/// <summary>
	/// Of these three, only white70 is drawn here, as the backdrop of the open side panel.
	/// </summary>
	public Texture white;
	public Texture white70;
	public Texture black;

	public Texture logo;
	public Texture exit;
	public Texture settingsfull;
	public Texture ballfull;

	/// <summary>
	/// Lock overlays drawn over a whole row of the ball picker while HiddenScore is below that
	/// row's GameManager threshold.
	/// </summary>
	public Texture ballbronze;
	public Texture ballsilver;
	public Texture ballgold;
	public Texture ballplatinum;

	/// <summary>
	/// Ball images indexed by the persisted "balltype" value 0 to 23; the picker lays them out as
	/// four rows of six, so index = row * 6 + column.
	/// </summary>
	public Texture ball0;
	public Texture ball1;
	public Texture ball2;
	public Texture ball3;
	public Texture ball4;
	public Texture ball5;
	public Texture ball6;
	public Texture ball7;
	public Texture ball8;
	public Texture ball9;
	public Texture ball10;
	public Texture ball11;
	public Texture ball12;
	public Texture ball13;
	public Texture ball14;
	public Texture ball15;
	public Texture ball16;
	public Texture ball17;
	public Texture ball18;
	public Texture ball19;
	public Texture ball20;
	public Texture ball21;
	public Texture ball22;
	public Texture ball23;

	/// <summary>
	/// Three font styles for the high-score label, chosen by how many digits the score has.
	/// </summary>
	public GUIStyle scorestyle;
	public GUIStyle scorestylesmall;
	public GUIStyle scorestylesmallest;

	public GUIStyle donestyle;
	public GUIStyle transparentstyle;

	public GUIStyle playstyle;
	public GUIStyle continuestyle;
	public GUIStyle ratestyle;
	public GUIStyle creditsstyle;
	public GUIStyle morestyle;

	public GUIStyle facebookstyle;
	public GUIStyle twitterstyle;
	public GUIStyle comstyle;

	public GUIStyle menustyle;
	public GUIStyle ballstyle;
	public GUIStyle settingsstyle;
	public GUIStyle helpstyle;

	/// <summary>
	/// Styles shown on a side-panel button while its page is open; clicking the pressed style
	/// returns to page 0.
	/// </summary>
	public GUIStyle pressedsettingsstyle;
	public GUIStyle pressedballstyle;
	public GUIStyle pressedhelpstyle;

	public GUIStyle exitstyle;
	public GUIStyle mutedstyle;
	public GUIStyle soundonstyle;
	public GUIStyle soundoffstyle;

	public GUIStyle exityes;
	public GUIStyle exitno;
	public GUIStyle exitnofull;

	public GUIStyle creditsfullstyle;
	public GUIStyle helpfullstyle;

	public GUIStyle onstyle;
	public GUIStyle offstyle;
	public GUIStyle resetstyle;

	/// <summary>
	/// Shown on the picker slot of the selected ball; ballnotchosen is shown on every other
	/// unlocked slot and makes that slot clickable.
	/// </summary>
	public GUIStyle ballchosen;
	public GUIStyle ballnotchosen;

	/// <summary>
	/// Counts clicks on the hidden bottom-right button; Update acts on it once it reaches 7.
	/// </summary>
	[NonSerialized] static public int unlockall = 0;

	/// <summary>
	/// Current page: 0 main, 1 credits panel, 2 ball picker, 3 settings, 4 help panel. Any click on
	/// a page button replaces it, so only one page is shown at a time.
	/// </summary>
	[NonSerialized] static public int guitype = 0;

	[NonSerialized] static public int balltype = 1;
	[NonSerialized] static public int shadetype = 1;
	/// <summary>
	/// 1 while the right-hand side panel is open, 0 while it is closed.
	/// </summary>
	[NonSerialized] static public int sidemenu = 0;
	/// <summary>
	/// 1 while the quit-confirmation dialog is shown; Escape, the side-panel exit button and the
	/// dialog's own buttons flip it.
	/// </summary>
	[NonSerialized] static public int guiexit = 0;
	[NonSerialized] static public int guireset = 0;
	/// <summary>
	/// Countdown in seconds-like units before Escape is accepted, lowered by FixedUpdate.
	/// </summary>
	[NonSerialized] static public float BACKcheck = 0.2f;

	/// <summary>
	/// Runs each time this object becomes active, so returning to the menu always opens on the main
	/// page with the side panel, the exit dialog and the unlock counter cleared.
	/// </summary>
	virtual public void OnEnable() 
	{
		// Undoes any pause left from gameplay; without it the menu could stay silent or frozen.
		AudioListener.pause = false;
		Time.timeScale = 1;
		unlockall = 0;
		guitype = 0;
		sidemenu = 0;
		guiexit = 0;
		guireset = 0;
		// Restarts the Escape delay: 0.2 drops by 0.03 per fixed step and reaches -0.01 after
		// seven steps, so an Escape release in those first steps is ignored.
		BACKcheck = 0.2f;
	}
	 
	/// <summary>
	/// Per-frame input and state upkeep; the GUI itself is drawn in OnGUI.
	/// </summary>
	virtual public void Update()
	{
		// Keyboard shortcut that zeroes all five PlayerPrefs keys this menu uses.
		if (Input.GetKeyDown("q"))
		{
			PlayerPrefs.SetInt("HighScore",0);
			PlayerPrefs.SetInt("HiddenScore",0);
			PlayerPrefs.SetInt("balltype",0);
			PlayerPrefs.SetInt("spawnball",0);
			PlayerPrefs.SetInt("spawnblocks",0);
		}
		
		// Keyboard shortcut that reloads the current scene, which also re-runs OnEnable.
		if (Input.GetKeyDown("w")) Application.LoadLevel(Application.loadedLevelName); 


		// Escape is only read once the countdown has run out; each release then toggles the exit
		// dialog, and both branches also clear guireset.
		if (BACKcheck <= 0)
		{
			if (guiexit == 0) 
			{
				if (Input.GetKeyUp (KeyCode.Escape))
				{
					guiexit = 1;
					guireset = 0;
				}
			}
			else 
			{
				if (Input.GetKeyUp (KeyCode.Escape))
				{
					guiexit = 0;
					guireset = 0;
				}
			}
		}

		// Seven hidden clicks toggle the stored HiddenScore. From 0 it becomes ScoreThreshold4,
		// which opens the platinum row; from any other value it drops back to 0. The chosen ball
		// resets to index 0 in both cases, and the counter starts again.
		if (PlayerPrefs.GetInt("HiddenScore") == 0)
		{
			if (unlockall >= 7)
			{
				PlayerPrefs.SetInt("HiddenScore", GameManager.ScoreThreshold4);
				PlayerPrefs.SetInt("balltype",0);
				unlockall = 0;
			}
		}
		else 
		{
			if (unlockall >= 7)
			{
				PlayerPrefs.SetInt("HiddenScore",0);
				PlayerPrefs.SetInt("balltype",0);
				unlockall = 0;
			}
		}

		// Maps GameManager.sound onto the global listener volume every frame; values other than 0
		// and 1 leave the volume as it was.
		if (GameManager.sound == 1) AudioListener.volume = 1.0f;
		if (GameManager.sound == 0) AudioListener.volume = 0.0f;
	}
	
	/// <summary>
	/// Ticks the Escape delay down; it stops once the value drops below zero, so it ends at about
	/// -0.01 rather than running on.
	/// </summary>
	virtual public void FixedUpdate() 
	{	
		if (BACKcheck >= 0) {BACKcheck -= 0.03f;}
	}
	
	/// <summary>
	/// Rebuilt on every GUI event, so each button both draws and reports clicks from its position
	/// in this sequence.
	/// </summary>
	virtual public void OnGUI() 
	{
		// Per-axis scale from layout to screen. At 1920x1200 both axes are 1.5; at 1920x1080, sx
		// is 1.5 and sy is 1.35, so the layout stretches unevenly.
		float sx = Screen.width  / native_width;
		float sy = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS( new Vector3( 0, 0, 0 ), Quaternion.identity, new Vector3( sx, sy, 1 ) );


		// When several controls overlap, the one drawn first in the pass takes the mouse click.
		// These invisible buttons come first, so while the dialog is open a click in the yes area
		// quits and a click anywhere else closes it, and nothing drawn beneath reacts.
		if (guiexit == 1)
		{
			if (GUI.Button (new Rect (660.0f, 417.0f, 176.0f, 80.0f), string.Empty, transparentstyle)) Application.Quit();
			if (GUI.Button (new Rect (0.0f, 0.0f, 1280.0f, 800.0f), string.Empty, transparentstyle)) guiexit = 0;
		}

		// Two lower-left buttons that open external pages through Application.OpenURL on any page.
		if (GUI.Button (new Rect (10.0f, 542.0f, 120.0f, 119.0f), string.Empty, facebookstyle)) Application.OpenURL ("http://www.facebook.com/wellefen"); 
		if (GUI.Button (new Rect (10.0f, 671.0f, 120.0f, 119.0f), string.Empty, twitterstyle)) Application.OpenURL ("http://www.twitter.com/wellefen"); 
		

		// GUI.color is shared static state, so it is forced to opaque white before the pages draw.
		GUI.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);

		if (guitype == 0)
		{
			// The main page shows the logo, a preview of the chosen ball with a button over it
			// that opens the picker, a Play or Continue button, and three link or page buttons.
			GUI.DrawTexture (new Rect (254.0f, 35.0f, 772.0f, 203.0f), logo);


			// This invisible 100x100 button sits over the 50x50 ball preview, so clicking the
			// preview opens the picker.
			if (GUI.Button (new Rect (930.0f, 156.0f, 100.0f, 100.0f), string.Empty, transparentstyle)) guitype = 2;


			// Only the entry that matches the stored index draws; a value outside 0 to 23 draws no
			// preview.
			if (PlayerPrefs.GetInt("balltype") == 0) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball0);
			if (PlayerPrefs.GetInt("balltype") == 1) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball1);
			if (PlayerPrefs.GetInt("balltype") == 2) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball2);
			if (PlayerPrefs.GetInt("balltype") == 3) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball3);
			if (PlayerPrefs.GetInt("balltype") == 4) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball4);
			if (PlayerPrefs.GetInt("balltype") == 5) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball5);
			if (PlayerPrefs.GetInt("balltype") == 6) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball6);
			if (PlayerPrefs.GetInt("balltype") == 7) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball7);
			if (PlayerPrefs.GetInt("balltype") == 8) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball8);
			if (PlayerPrefs.GetInt("balltype") == 9) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball9);
			if (PlayerPrefs.GetInt("balltype") == 10) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball10);
			if (PlayerPrefs.GetInt("balltype") == 11) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball11);
			if (PlayerPrefs.GetInt("balltype") == 12) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball12);
			if (PlayerPrefs.GetInt("balltype") == 13) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball13);
			if (PlayerPrefs.GetInt("balltype") == 14) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball14);
			if (PlayerPrefs.GetInt("balltype") == 15) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball15);
			if (PlayerPrefs.GetInt("balltype") == 16) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball16);
			if (PlayerPrefs.GetInt("balltype") == 17) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball17);
			if (PlayerPrefs.GetInt("balltype") == 18) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball18);
			if (PlayerPrefs.GetInt("balltype") == 19) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball19);
			if (PlayerPrefs.GetInt("balltype") == 20) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball20);
			if (PlayerPrefs.GetInt("balltype") == 21) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball21);
			if (PlayerPrefs.GetInt("balltype") == 22) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball22);
			if (PlayerPrefs.GetInt("balltype") == 23) GUI.DrawTexture (new Rect (955.0f, 181.0f, 50.0f, 50.0f), ball23);

			// Play and Continue share one rect, and their conditions never hold together. A
			// negative score with over 0 matches neither, so no button is drawn.
			if (GameManager.score == 0 || GameManager.over == 1)
			if (GUI.Button (new Rect (387.0f, 285.0f, 506.0f, 166.0f), string.Empty, playstyle))
			{
				// Switches from the menu to the game scene; both buttons do the same, and only
				// their style differs.
				menuscene.SetActive(false);
				beachscene.SetActive(true);
			}
			if (GameManager.score > 0&&GameManager.over == 0)
			if (GUI.Button (new Rect (387.0f, 285.0f, 506.0f, 166.0f), string.Empty, continuestyle))
			{
				menuscene.SetActive(false);
				beachscene.SetActive(true);
			}
			// Opens a store-page URI; the next two buttons open the credits page and an external
			// games page.
			if (GUI.Button (new Rect (374.0f, 488.0f, 256.0f, 80.0f), string.Empty, ratestyle)) Application.OpenURL ("market://details?id=com.wellefen.beachfiesta");
			if (GUI.Button (new Rect (650.0f, 488.0f, 256.0f, 80.0f), string.Empty, creditsstyle)) guitype = 1;
			if (GUI.Button (new Rect (442.0f, 592.0f, 397.0f, 80.0f), string.Empty, morestyle)) Application.OpenURL ("http://www.wellefen.example/games");
		}

		// The credits and help pages are each a single full-panel button, so a click anywhere on
		// the panel returns to the main page.
		if (guitype == 1)
		{
			if (GUI.Button (new Rect (310.0f, 100.0f, 660.0f, 491.0f), string.Empty, creditsfullstyle)) guitype = 0;
		}

		if (guitype == 4)
		{
			if (GUI.Button (new Rect (310.0f, 100.0f, 660.0f, 491.0f), string.Empty, helpfullstyle)) guitype = 0;
		}

		if (guitype == 2)
		{
			// The picker draws the frame and the Done button first. Each of the four 100-pixel
			// rows then gets either its lock overlay or its six ball buttons, never both, since
			// the tests are < and >= against the same threshold.
			GUI.DrawTexture (new Rect (337.0f, 90.0f, 606.0f, 505.0f), ballfull);
			if (GUI.Button (new Rect (512.0f, 502.0f, 256.0f, 80.0f), string.Empty, donestyle)) guitype = 0;
			// Row y positions are 93, 193, 293 and 393, matched with thresholds 1 to 4.
			if (PlayerPrefs.GetInt("HiddenScore") < GameManager.ScoreThreshold1) GUI.DrawTexture (new Rect (340.0f, 93.0f, 600.0f, 100.0f), ballbronze);
			if (PlayerPrefs.GetInt("HiddenScore") < GameManager.ScoreThreshold2) GUI.DrawTexture (new Rect (340.0f, 193.0f, 600.0f, 100.0f), ballsilver);
			if (PlayerPrefs.GetInt("HiddenScore") < GameManager.ScoreThreshold3) GUI.DrawTexture (new Rect (340.0f, 293.0f, 600.0f, 100.0f), ballgold);
			if (PlayerPrefs.GetInt("HiddenScore") < GameManager.ScoreThreshold4) GUI.DrawTexture (new Rect (340.0f, 393.0f, 600.0f, 100.0f), ballplatinum);


			if (PlayerPrefs.GetInt("HiddenScore") >= GameManager.ScoreThreshold1)
			{
				// A slot button is 100x100 at x 340 + 100 * column, and its ball image is drawn 5
				// pixels inside it at 90x90. The chosen slot's button does nothing when clicked;
				// any other unlocked slot stores its index. For example, row 2 column 3 at (640,
				// 293) stores 12 + 3 = 15.
				if (PlayerPrefs.GetInt("balltype") == 0) {if (GUI.Button (new Rect (340.0f, 93.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (340.0f, 93.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",0);}
				GUI.DrawTexture (new Rect (345.0f, 98.0f, 90.0f, 90.0f), ball0);
			
				if (PlayerPrefs.GetInt("balltype") == 1) {if (GUI.Button (new Rect (440.0f, 93.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (440.0f, 93.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",1);}
				GUI.DrawTexture (new Rect (445.0f, 98.0f, 90.0f, 90.0f), ball1);

				if (PlayerPrefs.GetInt("balltype") == 2) {if (GUI.Button (new Rect (540.0f, 93.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (540.0f, 93.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",2);}
				GUI.DrawTexture (new Rect (545.0f, 98.0f, 90.0f, 90.0f), ball2);

				if (PlayerPrefs.GetInt("balltype") == 3) {if (GUI.Button (new Rect (640.0f, 93.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (640.0f, 93.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",3);}
				GUI.DrawTexture (new Rect (645.0f, 98.0f, 90.0f, 90.0f), ball3);

				if (PlayerPrefs.GetInt("balltype") == 4) {if (GUI.Button (new Rect (740.0f, 93.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (740.0f, 93.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",4);}
				GUI.DrawTexture (new Rect (745.0f, 98.0f, 90.0f, 90.0f), ball4);

				if (PlayerPrefs.GetInt("balltype") == 5) {if (GUI.Button (new Rect (840.0f, 93.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (840.0f, 93.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",5);}
				GUI.DrawTexture (new Rect (845.0f, 98.0f, 90.0f, 90.0f), ball5);
			}

			// Second row, indices 6 to 11, unlocked at ScoreThreshold2.
			if (PlayerPrefs.GetInt("HiddenScore") >= GameManager.ScoreThreshold2)
			{
				if (PlayerPrefs.GetInt("balltype") == 6) {if (GUI.Button (new Rect (340.0f, 193.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (340.0f, 193.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",6);}
				GUI.DrawTexture (new Rect (345.0f, 198.0f, 90.0f, 90.0f), ball6);
			
				if (PlayerPrefs.GetInt("balltype") == 7) {if (GUI.Button (new Rect (440.0f, 193.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (440.0f, 193.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",7);}
				GUI.DrawTexture (new Rect (445.0f, 198.0f, 90.0f, 90.0f), ball7);

				if (PlayerPrefs.GetInt("balltype") == 8) {if (GUI.Button (new Rect (540.0f, 193.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (540.0f, 193.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",8);}
				GUI.DrawTexture (new Rect (545.0f, 198.0f, 90.0f, 90.0f), ball8);

				if (PlayerPrefs.GetInt("balltype") == 9) {if (GUI.Button (new Rect (640.0f, 193.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (640.0f, 193.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",9);}
				GUI.DrawTexture (new Rect (645.0f, 198.0f, 90.0f, 90.0f), ball9);

				if (PlayerPrefs.GetInt("balltype") == 10) {if (GUI.Button (new Rect (740.0f, 193.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (740.0f, 193.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",10);}
				GUI.DrawTexture (new Rect (745.0f, 198.0f, 90.0f, 90.0f), ball10);

				if (PlayerPrefs.GetInt("balltype") == 11) {if (GUI.Button (new Rect (840.0f, 193.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (840.0f, 193.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",11);}
				GUI.DrawTexture (new Rect (845.0f, 198.0f, 90.0f, 90.0f), ball11);
			}

			// Third row, indices 12 to 17, unlocked at ScoreThreshold3.
			if (PlayerPrefs.GetInt("HiddenScore") >= GameManager.ScoreThreshold3)
			{
				if (PlayerPrefs.GetInt("balltype") == 12) {if (GUI.Button (new Rect (340.0f, 293.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (340.0f, 293.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",12);}
				GUI.DrawTexture (new Rect (345.0f, 298.0f, 90.0f, 90.0f), ball12);
			
				if (PlayerPrefs.GetInt("balltype") == 13) {if (GUI.Button (new Rect (440.0f, 293.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (440.0f, 293.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",13);}
				GUI.DrawTexture (new Rect (445.0f, 298.0f, 90.0f, 90.0f), ball13);

				if (PlayerPrefs.GetInt("balltype") == 14) {if (GUI.Button (new Rect (540.0f, 293.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (540.0f, 293.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",14);}
				GUI.DrawTexture (new Rect (545.0f, 298.0f, 90.0f, 90.0f), ball14);

				if (PlayerPrefs.GetInt("balltype") == 15) {if (GUI.Button (new Rect (640.0f, 293.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (640.0f, 293.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",15);}
				GUI.DrawTexture (new Rect (645.0f, 298.0f, 90.0f, 90.0f), ball15);

				if (PlayerPrefs.GetInt("balltype") == 16) {if (GUI.Button (new Rect (740.0f, 293.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (740.0f, 293.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",16);}
				GUI.DrawTexture (new Rect (745.0f, 298.0f, 90.0f, 90.0f), ball16);

				if (PlayerPrefs.GetInt("balltype") == 17) {if (GUI.Button (new Rect (840.0f, 293.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (840.0f, 293.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",17);}
				GUI.DrawTexture (new Rect (845.0f, 298.0f, 90.0f, 90.0f), ball17);
			}

			// Fourth row, indices 18 to 23, unlocked at ScoreThreshold4.
			if (PlayerPrefs.GetInt("HiddenScore") >= GameManager.ScoreThreshold4)
			{
				if (PlayerPrefs.GetInt("balltype") == 18) {if (GUI.Button (new Rect (340.0f, 393.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (340.0f, 393.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",18);}
				GUI.DrawTexture (new Rect (345.0f, 398.0f, 90.0f, 90.0f), ball18);
			
				if (PlayerPrefs.GetInt("balltype") == 19) {if (GUI.Button (new Rect (440.0f, 393.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (440.0f, 393.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",19);}
				GUI.DrawTexture (new Rect (445.0f, 398.0f, 90.0f, 90.0f), ball19);

				if (PlayerPrefs.GetInt("balltype") == 20) {if (GUI.Button (new Rect (540.0f, 393.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (540.0f, 393.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",20);}
				GUI.DrawTexture (new Rect (545.0f, 398.0f, 90.0f, 90.0f), ball20);

				if (PlayerPrefs.GetInt("balltype") == 21) {if (GUI.Button (new Rect (640.0f, 393.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (640.0f, 393.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",21);}
				GUI.DrawTexture (new Rect (645.0f, 398.0f, 90.0f, 90.0f), ball21);

				if (PlayerPrefs.GetInt("balltype") == 22) {if (GUI.Button (new Rect (740.0f, 393.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (740.0f, 393.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",22);}
				GUI.DrawTexture (new Rect (745.0f, 398.0f, 90.0f, 90.0f), ball22);

				if (PlayerPrefs.GetInt("balltype") == 23) {if (GUI.Button (new Rect (840.0f, 393.0f, 100.0f, 100.0f), string.Empty, ballchosen)){}}
				else {if (GUI.Button (new Rect (840.0f, 393.0f, 100.0f, 100.0f), string.Empty, ballnotchosen)) PlayerPrefs.SetInt("balltype",23);}
				GUI.DrawTexture (new Rect (845.0f, 398.0f, 90.0f, 90.0f), ball23);
			}
		}

		if (guitype == 3)
		{
			// The settings page holds two on/off toggles, a high-score reset, Done, and the stored
			// high score.
			GUI.DrawTexture (new Rect (337.0f, 90.0f, 606.0f, 505.0f), settingsfull);

			// The spawnball toggle shows onstyle while its value is 0 and offstyle while it is 1.
			// A stored value other than 0 or 1 draws neither button, so the toggle cannot be
			// changed.
			if (PlayerPrefs.GetInt("spawnball") == 0)
			if (GUI.Button (new Rect (791.0f, 113.0f, 129.0f, 103.0f), string.Empty, onstyle)) PlayerPrefs.SetInt("spawnball",1);

			if (PlayerPrefs.GetInt("spawnball") == 1)
			if (GUI.Button (new Rect (791.0f, 113.0f, 129.0f, 103.0f), string.Empty, offstyle)) PlayerPrefs.SetInt("spawnball",0);

			// spawnblocks pairs its styles the other way round: offstyle while 0, onstyle while 1.
			if (PlayerPrefs.GetInt("spawnblocks") == 0)
			if (GUI.Button (new Rect (791.0f, 246.0f, 129.0f, 103.0f), string.Empty, offstyle)) PlayerPrefs.SetInt("spawnblocks",1);

			if (PlayerPrefs.GetInt("spawnblocks") == 1)
			if (GUI.Button (new Rect (791.0f, 246.0f, 129.0f, 103.0f), string.Empty, onstyle)) PlayerPrefs.SetInt("spawnblocks",0);

			// Clears only the stored high score; the hidden score and the chosen ball are kept.
			if (GUI.Button (new Rect (791.0f, 379.0f, 129.0f, 103.0f), string.Empty, resetstyle)) PlayerPrefs.SetInt("HighScore",0);

			if (GUI.Button (new Rect (512.0f, 502.0f, 256.0f, 80.0f), string.Empty, donestyle)) guitype = 0;

			// The font shrinks with digit count: up to 99 uses scorestyle, 100 to 999 uses
			// scorestylesmall, and above 999 uses scorestylesmallest. For example, 1500 takes the
			// smallest style, and a negative value takes scorestyle.
			if (PlayerPrefs.GetInt("HighScore") <= 99)
			GUI.Label (new Rect (543.0f, 363.0f, 300.0f, 132.0f), "" + PlayerPrefs.GetInt("HighScore"),scorestyle);

			if (PlayerPrefs.GetInt("HighScore") > 99 && PlayerPrefs.GetInt("HighScore") <= 999)
			GUI.Label (new Rect (543.0f, 363.0f, 300.0f, 132.0f), "" + PlayerPrefs.GetInt("HighScore"),scorestylesmall);

			if (PlayerPrefs.GetInt("HighScore") > 999)
			GUI.Label (new Rect (543.0f, 363.0f, 300.0f, 132.0f), "" + PlayerPrefs.GetInt("HighScore"),scorestylesmallest);
		}

		// With the panel closed, only the menu button shows, plus an unmute button at top left
		// while sound is 0.
		if (sidemenu == 0)
		{
			if (GUI.Button (new Rect (1142.0f, 10.0f, 128.0f, 128.0f), string.Empty, menustyle)) sidemenu = 1;
			if (GameManager.sound == 0)
			if (GUI.Button (new Rect (10.0f, 10.0f, 128.0f, 128.0f), string.Empty,mutedstyle)) GameManager.sound = 1;

			// Invisible 75x75 button in the bottom-right corner that feeds the unlock counter read
			// in Update.
			if (GUI.Button (new Rect (1205.0f, 725.0f, 75.0f, 75.0f), string.Empty, transparentstyle)) unlockall++;
		}

		if (sidemenu == 1)
		{
			// Draws the panel strip at 80 percent alpha, then restores opaque colour for the
			// buttons.
			GUI.color = new Color (1.0f, 1.0f, 1.0f, 0.8f);
			GUI.DrawTexture (new Rect (1132.0f, 0.0f, 148.0f, 800.0f), white70);
			GUI.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
			if (GUI.Button (new Rect (1142.0f, 10.0f, 128.0f, 128.0f), string.Empty, menustyle)) sidemenu = 0;
			

			// Each panel button has a plain and a pressed variant in the same rect. The plain one
			// opens its page, and the pressed one, shown while that page is open, returns to page
			// 0. For example, with guitype 3 the settings slot shows pressedsettingsstyle, and a
			// click sets guitype to 0.
			if (guitype == 0 || guitype == 1 || guitype == 2 || guitype == 4)
			if (GUI.Button (new Rect (1142.0f, 286.0f, 128.0f, 128.0f), string.Empty, settingsstyle)) guitype = 3;
			if (guitype == 3)
			if (GUI.Button (new Rect (1142.0f, 286.0f, 128.0f, 128.0f), string.Empty, pressedsettingsstyle)) guitype = 0;

			if (guitype == 0 || guitype == 1 || guitype == 3 || guitype == 4)
			if (GUI.Button (new Rect (1142.0f, 148.0f, 128.0f, 128.0f), string.Empty, ballstyle)) guitype = 2;
			if (guitype == 2)
			if (GUI.Button (new Rect (1142.0f, 148.0f, 128.0f, 128.0f), string.Empty, pressedballstyle)) guitype = 0;

			if (guitype == 0 || guitype == 1 || guitype == 2 || guitype == 3)
			if (GUI.Button (new Rect (1142.0f, 662.0f, 128.0f, 128.0f), string.Empty, helpstyle)) guitype = 4;
			if (guitype == 4)
			if (GUI.Button (new Rect (1142.0f, 662.0f, 128.0f, 128.0f), string.Empty, pressedhelpstyle)) guitype = 0;

			// Sound toggle at (10, 148). The exit button below takes the top-left slot that holds
			// the unmute button while the panel is closed.
			if (GameManager.sound == 1)
			if (GUI.Button (new Rect (10.0f, 148.0f, 128.0f, 128.0f), string.Empty,soundonstyle)) GameManager.sound = 0;
			if (GameManager.sound == 0)
			if (GUI.Button (new Rect (10.0f, 148.0f, 128.0f, 128.0f), string.Empty, soundoffstyle)) GameManager.sound = 1;

			if (GUI.Button (new Rect (10.0f, 10.0f, 128.0f, 128.0f), string.Empty, exitstyle)) guiexit = 1;
		    }

		// The dialog is drawn last so it appears above everything else, while the invisible
		// buttons near the start of OnGUI handle its clicks.
		if (guiexit == 1)
		{
			// A full-screen button at 90 percent alpha dims the menu behind the dialog.
			GUI.color = new Color (1.0f, 1.0f, 1.0f, 0.9f);
			if (GUI.Button (new Rect (0.0f, 0.0f, 1280.0f, 800.0f), string.Empty, exitnofull)) guiexit = 0;
			GUI.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
			GUI.DrawTexture (new Rect (390.0f, 320.0f, 500.0f, 200.0f), exit);
			// The No and Yes buttons sit side by side at y 417; Yes shares its rect with the early
			// invisible quit button.
			if (GUI.Button (new Rect (444.0f, 417.0f, 176.0f, 80.0f), string.Empty, exitno)) guiexit = 0;
			if (GUI.Button (new Rect (660.0f, 417.0f, 176.0f, 80.0f), string.Empty, exityes)) Application.Quit();
		}
	}
}
