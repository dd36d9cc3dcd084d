/*
 * Fades in a countdown banner: Start resets TIMEalpha to 0, each fixed step raises it by 0.02, and
 * OnGUI draws one of five textures at that alpha, chosen by which range GameManager.countdown
 * falls in.
 */
using UnityEngine;

public class timefadescript : MonoBehaviour
{
	/// <summary>
	/// Static, so other scripts can read or reset the fade level.
	/// </summary>
	public static float TIMEalpha;

	public Texture timemain0;
	public Texture timemain1;
	public Texture timemain2;
	public Texture timemain3;
	public Texture timemain4;

	void Start () 
	{
		TIMEalpha = 0;
	}
	
	void FixedUpdate () 
	{
		// Stops once past 1, after roughly 50 steps.
		if (TIMEalpha <= 1)
		{
			TIMEalpha += 0.02f;
		}
	}
	
	void OnGUI()
	{
	
		GUI.color = new Color(1, 1, 1, TIMEalpha);
	
		if (GameManager.countdown < 0)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.5f - 135, Screen.height * 0.2f - 60, 270, 60), timemain0);
		}
		if (GameManager.countdown >= 0 && GameManager.countdown < 1)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.5f - 135, Screen.height * 0.2f - 60, 270, 60), timemain1);
		}
		if (GameManager.countdown >= 1 && GameManager.countdown < 2)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.5f - 135, Screen.height * 0.2f - 60, 270, 60), timemain2);
		}		
		if (GameManager.countdown >= 2 && GameManager.countdown < 3)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.5f - 135, Screen.height * 0.2f - 60, 270, 60), timemain3);
		}
		// A countdown above 9 draws nothing.
		if (GameManager.countdown >= 3 && GameManager.countdown <= 9)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.5f - 135, Screen.height * 0.2f - 60, 270, 60), timemain4);
		}
	}
}
