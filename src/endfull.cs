/*
 * Draws the results panel at full opacity: the medal chosen from score, the current score and the
 * record, plus close, play-again and unmute buttons. It keeps no state of its own, and its buttons
 * only write GameManager fields. Close sets GUIon to 2, and endcontrol, reading that flag, swaps
 * this object for endhide; play-again raises resetall.
 */
using UnityEngine;

public class endfull : MonoBehaviour {
	public float native_width = 1280f;
	public float native_height = 800f;
	public Texture scorebox;
	public Texture recordbox;
	public Texture nonemed;
	public Texture nomed;
	public Texture bronzemed;
	public Texture silvermed;
	public Texture goldmed;
	public Texture platinummed;
	public Texture emeraldmed;
	public Texture onyxmed;
	public Texture crystalmed;
	public Texture sapphiremed;
	public Texture rubymed;
	public Texture diamondmed;
	public Texture white70;
	public GUIStyle backstyle;
	public GUIStyle closestyle;
	public GUIStyle playstyle;
	public GUIStyle soundonstyle;
	public GUIStyle soundoffstyle;
	public GUIStyle scorestyle;
	public GUIStyle scorestylesmall;
	public GUIStyle scorestylesmallest;
	public GUIStyle mutedstyle;
	void OnGUI () {
		var rx = Screen.width / native_width;
		var ry = Screen.height / native_height;
		// Same 1280 by 800 mapping as the fade panel, so both draw the same layout at the same
		// place.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		// Fixed at full opacity where EndScreen uses its rising MAINalpha.
		GUI.color = new Color (1,1,1,1);
		GUI.DrawTexture(new Rect (0, 106, 718, 193), white70);
		GUI.DrawTexture(new Rect (920, 106, 1280, 193), white70);
		GUI.DrawTexture(new Rect (718, 40, 202, 259), nonemed);
		GUI.DrawTexture(new Rect (295, 113, 337, 86), scorebox);
		GUI.DrawTexture(new Rect (295, 206, 337, 86), recordbox);
		// A score below ScoreThreshold1 shows the no-medal texture, one at or above
		// ScoreThreshold10 shows diamond; with ascending thresholds only one texture is drawn.
		if(GameManager.score < GameManager.ScoreThreshold1) GUI.DrawTexture(new Rect (670, 50, 299, 238), nomed);
		if(GameManager.score >= GameManager.ScoreThreshold1 && GameManager.score < GameManager.ScoreThreshold2) GUI.DrawTexture(new Rect (670, 50, 299, 238), bronzemed);
		if(GameManager.score >= GameManager.ScoreThreshold2 && GameManager.score < GameManager.ScoreThreshold3) GUI.DrawTexture(new Rect (670, 50, 299, 238), silvermed);
		if(GameManager.score >= GameManager.ScoreThreshold3 && GameManager.score < GameManager.ScoreThreshold4) GUI.DrawTexture(new Rect (670, 50, 299, 238), goldmed);
		if(GameManager.score >= GameManager.ScoreThreshold4 && GameManager.score < GameManager.ScoreThreshold5) GUI.DrawTexture(new Rect (670, 50, 299, 238), platinummed);
		if(GameManager.score >= GameManager.ScoreThreshold5 && GameManager.score < GameManager.ScoreThreshold6) GUI.DrawTexture(new Rect (670, 50, 299, 238), emeraldmed);
		if(GameManager.score >= GameManager.ScoreThreshold6 && GameManager.score < GameManager.ScoreThreshold7) GUI.DrawTexture(new Rect (670, 50, 299, 238), onyxmed);
		if(GameManager.score >= GameManager.ScoreThreshold7 && GameManager.score < GameManager.ScoreThreshold8) GUI.DrawTexture(new Rect (670, 50, 299, 238), crystalmed);
		if(GameManager.score >= GameManager.ScoreThreshold8 && GameManager.score < GameManager.ScoreThreshold9) GUI.DrawTexture(new Rect (670, 50, 299, 238), sapphiremed);
		if(GameManager.score >= GameManager.ScoreThreshold9 && GameManager.score < GameManager.ScoreThreshold10) GUI.DrawTexture(new Rect (670, 50, 299, 238), rubymed);
		if(GameManager.score >= GameManager.ScoreThreshold10) GUI.DrawTexture(new Rect (670, 50, 299, 238), diamondmed);
		// The green record highlight compares score with tempscore here, while the number and its
		// font size follow endscore as it counts up.
		if (GameManager.score <= GameManager.tempscore){
			GUI.color = new Color (1,1,1,1);
			if (GameManager.endscore <= 99) GUI.Label (new Rect (400,90,300,132), ""+GameManager.endscore, scorestyle);
			if (GameManager.endscore > 99 && GameManager.endscore <= 999)  GUI.Label (new Rect (400,90,300,132), ""+GameManager.endscore, scorestylesmall);
			if (GameManager.endscore > 999)  GUI.Label (new Rect (400,90,300,132), ""+GameManager.endscore, scorestylesmallest);
		}
		if (GameManager.score > GameManager.tempscore){
			// The green tint marks a score above the stored record.
			GUI.color = new Color (0.3f,1f,0.3f,1);
			if (GameManager.endscore <= 99) GUI.Label (new Rect (400,90,300,132), ""+GameManager.endscore, scorestyle);
			if (GameManager.endscore > 99 && GameManager.endscore <= 999)  GUI.Label (new Rect (400,90,300,132), ""+GameManager.endscore, scorestylesmall);
			if (GameManager.endscore > 999)  GUI.Label (new Rect (400,90,300,132), ""+GameManager.endscore, scorestylesmallest);
		}
		// The record is drawn white with the same digit limits, so a record of 250 uses
		// scorestylesmall.
		GUI.color = new Color (1,1,1,1);
		if (GameManager.tempscore <= 99) GUI.Label (new Rect (400,183,300,132), ""+GameManager.tempscore, scorestyle);
		if (GameManager.tempscore > 99 && GameManager.tempscore <= 999)  GUI.Label (new Rect (400,183,300,132), ""+GameManager.tempscore, scorestylesmall);
		if (GameManager.tempscore > 999) GUI.Label (new Rect (400,183,300,132), ""+GameManager.tempscore, scorestylesmallest);
		if (GUI.Button (new Rect (1142,137,128,128), "",closestyle)){
			// No alpha gate here, so the click counts at once; endcontrol performs the actual swap
			// on its next Update.
			GameManager.GUIon = 2;
		}
		//EXIT/PLAY AGAIN
		if (GUI.Button (new Rect (511,456,258,128), "",playstyle)){
			// This panel does nothing more than set the flag.
			GameManager.resetall = 1;
		}
		
		// A button appears here only while muted; with sound on, this spot stays empty.
		if (GameManager.sound == 0) {
			if(GUI.Button (new Rect (10,137,128,128), "",mutedstyle)){
				GameManager.sound = 1;
			}
		}
	}
}
