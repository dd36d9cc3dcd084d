/*
 * Shows one medal image for the score tier reached, fading out about three seconds after the box
 * appears. OnGUI draws in a fixed 1280×800 layout scaled to the real screen. It reads the score,
 * thresholds and pause state from GameManager; GameManager also resets BOXalpha and time here for
 * each new round.
 */
using UnityEngine;

[System.Serializable]
public class medalboxscript : MonoBehaviour {

	public float native_width;
	public float native_height;

	[System.NonSerialized]
	public static float BOXalpha = 1;
	
	[System.NonSerialized]
	public static float time;

	public Texture bronze;
	public Texture silver;
	public Texture gold;
	public Texture platinum;
	public Texture emerald;
	public Texture onyx;
	public Texture crystal;
	public Texture sapphire;
	public Texture ruby;
	public Texture diamond;

	/// <summary>
	/// The drawing coordinates in OnGUI are written for this reference size.
	/// </summary>
	public medalboxscript()
	{
		native_width = 1280;
		native_height = 800;
	}
	
	/// <summary>
	/// Each time the box is shown, it starts fully opaque with its timer at zero.
	/// </summary>
	public void OnEnable () {
		
		BOXalpha = 1;
		time = 0;
		
	}
	
	/// <summary>
	/// After 3 s, alpha drops 0.02 per fixed step, so it fades from 1 to 0 in about 50 steps. The
	/// object then turns itself off.
	/// </summary>
	void FixedUpdate () {

		time += Time.deltaTime;

		if (time>3)
		{
		if (BOXalpha >= 0) BOXalpha = BOXalpha - 0.02f;
		if (BOXalpha <= 0) gameObject.SetActive(false);
		}
	}
	void OnGUI() {
		// Example: on a 1920×1200 screen, rx and ry are both 1.5, so the 1280×800 layout fills the
		// screen.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		
		if (GameManager.menu == 0) GUI.color = new Color(1f,1f,1f, BOXalpha);
		// While paused, the medal is drawn fully transparent.
		if (GameManager.menu == 1) GUI.color = new Color(1f,1f,1f, 0);

		// Exactly one range matches any score of 10 or more; for example, 35 falls in [30, 40) and
		// draws gold. Below 10, nothing is drawn. The rect is centred horizontally, because 344 +
		// 592/2 = 640.
		if(GameManager.score >= GameManager.ScoreThreshold1 && GameManager.score < GameManager.ScoreThreshold2) GUI.DrawTexture(new Rect(344, 480, 592, 128), bronze);
		if(GameManager.score >= GameManager.ScoreThreshold2 && GameManager.score < GameManager.ScoreThreshold3) GUI.DrawTexture(new Rect(344, 480, 592, 128), silver);
		if(GameManager.score >= GameManager.ScoreThreshold3 && GameManager.score < GameManager.ScoreThreshold4) GUI.DrawTexture(new Rect(344, 480, 592, 128), gold);
		if(GameManager.score >= GameManager.ScoreThreshold4 && GameManager.score < GameManager.ScoreThreshold5) GUI.DrawTexture(new Rect(344, 480, 592, 128), platinum);
		if(GameManager.score >= GameManager.ScoreThreshold5 && GameManager.score < GameManager.ScoreThreshold6) GUI.DrawTexture(new Rect(344, 480, 592, 128), emerald);
		if(GameManager.score >= GameManager.ScoreThreshold6 && GameManager.score < GameManager.ScoreThreshold7) GUI.DrawTexture(new Rect(344, 480, 592, 128), onyx);
		if(GameManager.score >= GameManager.ScoreThreshold7 && GameManager.score < GameManager.ScoreThreshold8) GUI.DrawTexture(new Rect(344, 480, 592, 128), crystal);
		if(GameManager.score >= GameManager.ScoreThreshold8 && GameManager.score < GameManager.ScoreThreshold9) GUI.DrawTexture(new Rect(344, 480, 592, 128), sapphire);
		if(GameManager.score >= GameManager.ScoreThreshold9 && GameManager.score < GameManager.ScoreThreshold10) GUI.DrawTexture(new Rect(344, 480, 592, 128), ruby);
		if(GameManager.score >= GameManager.ScoreThreshold10) GUI.DrawTexture(new Rect(344, 480, 592, 128), diamond);

		}
	}
