/*
 * Fades in the end-of-round results panel, then hands over to the full-opacity version. OnEnable
 * zeroes the shared MAINalpha, Update raises it each frame, and OnGUI draws the panel, medal,
 * score and record using that alpha as transparency. Once MAINalpha reaches 1 this object switches
 * itself off, activates endfull and sets GameManager.GUIon to 1, the flag endcontrol follows.
 */
using UnityEngine;

public class EndScreen : MonoBehaviour {
	/// <summary>
	/// Static, so every EndScreen instance shares it; OnGUI uses it as the opacity while it rises
	/// from 0 to 1.
	/// </summary>
	static public float MAINalpha;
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
	public GUIStyle menustyle;
	public GUIStyle closestyle;
	public GUIStyle playstyle;
	public GUIStyle scorestyle;
	public GUIStyle scorestylesmall;
	public GUIStyle scorestylesmallest;
	public GUIStyle mutedstyle;
	public GameObject endfull;
	public GameObject endhide;
	void OnEnable () {
		// Restarting at 0 replays the fade from fully transparent on each activation and keeps the
		// button gates below closed at first.
		MAINalpha = 0;
	}

	void Update () {
		// Counted per frame rather than per second, so the fade lasts about ten frames whatever
		// the frame rate.
		MAINalpha += 0.1f;
		if(MAINalpha >= 1) {
			gameObject.SetActive(false);
			endfull.SetActive(true);
			GameManager.GUIon = 1;
		}
	}

	void OnGUI () {
		var rx = Screen.width / native_width;
		var ry = Screen.height / native_height;
		// Scales each axis on its own; a 1920 by 1200 screen gives rx = ry = 1.5, so the close
		// button at x 1142 lands at 1713.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		GUI.color = new Color (1,1,1,MAINalpha);
		GUI.DrawTexture(new Rect (0, 106, 718, 193), white70);
			GUI.DrawTexture(new Rect (920, 106, 1280, 193), white70);
		GUI.DrawTexture(new Rect (718, 40, 202, 259), nonemed);
		GUI.DrawTexture(new Rect (295, 113, 337, 86), scorebox);
		GUI.DrawTexture(new Rect (295, 206, 337, 86), recordbox);
		// The ranges are half-open and contiguous, so with ascending thresholds only one medal is
		// drawn; a score equal to ScoreThreshold3 gets gold, not silver.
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
		// Green when endscore is above the record in tempscore, white otherwise; the style shrinks
		// with digits, so 1500 uses scorestylesmallest.
		if (GameManager.endscore <= GameManager.tempscore){
			GUI.color = new Color (1,1,1,MAINalpha);
			if (GameManager.endscore <= 99) GUI.Label (new Rect (400,90,300,132), ""+GameManager.endscore, scorestyle);
			if (GameManager.endscore > 99 && GameManager.endscore <= 999)  GUI.Label (new Rect (400,90,300,132), ""+GameManager.endscore, scorestylesmall);
			if (GameManager.endscore > 999)  GUI.Label (new Rect (400,90,300,132), ""+GameManager.endscore, scorestylesmallest);
		}
		if (GameManager.endscore > GameManager.tempscore){
			GUI.color = new Color (0.3f,1f,0.3f,MAINalpha);
			if (GameManager.endscore <= 99) GUI.Label (new Rect (400,90,300,132), ""+GameManager.endscore, scorestyle);
			if (GameManager.endscore > 99 && GameManager.endscore <= 999)  GUI.Label (new Rect (400,90,300,132), ""+GameManager.endscore, scorestylesmall);
			if (GameManager.endscore > 999)  GUI.Label (new Rect (400,90,300,132), ""+GameManager.endscore, scorestylesmallest);
		}
		// Needed because the green branch changed GUI.color; the record below is always white.
		GUI.color = new Color (1,1,1,MAINalpha);
		if (GameManager.tempscore <= 99) GUI.Label (new Rect (400,183,300,132), ""+GameManager.tempscore, scorestyle);
		if (GameManager.tempscore > 99 && GameManager.tempscore <= 999)  GUI.Label (new Rect (400,183,300,132), ""+GameManager.tempscore, scorestylesmall);
		if (GameManager.tempscore > 999) GUI.Label (new Rect (400,183,300,132), ""+GameManager.tempscore, scorestylesmallest);
		GUI.color = new Color (1,1,1,MAINalpha);
		if (GUI.Button (new Rect (1142,137,128,128), "",closestyle)){
			// Clicks are ignored until the fade is at least half done.
			if(MAINalpha >= 0.5f) {
				gameObject.SetActive(false);
				endhide.SetActive(true);
				// GUIon 2 makes endcontrol show endhide and hide endfull.
				GameManager.GUIon = 2;
			}
		}
		GUI.color = new Color (1,1,1,MAINalpha);
		//EXIT/PLAY AGAIN
		if (GUI.Button (new Rect (511,456,258,128), "",playstyle)){
			if(MAINalpha >= 0.5f) {
				GameManager.resetall = 1;
			}
		}
		// Full opacity, unlike the rest; a button appears only while muted, and clicking it turns
		// sound back on.
		GUI.color = new Color (1,1,1,1);
		if (GameManager.sound == 0) {
			if(GUI.Button (new Rect (10,137,128,128), "",mutedstyle)){
				GameManager.sound = 1;
			}
		}
	}
}
