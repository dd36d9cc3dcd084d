using UnityEngine;

public class timefadescript : MonoBehaviour
{
	/// <summary>
	/// Shared across instances; FixedUpdate raises it by 0.02 per physics step, so from 0 it passes
	/// 1 after about 51 steps, roughly one second at the default 0.02 s step.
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
		if (TIMEalpha <= 1)
		{
			TIMEalpha += 0.02f;
		}
	}
	
	void OnGUI()
	{
	
		GUI.color = new Color(1, 1, 1, TIMEalpha);
	
		// Countdown bands: below 0, [0,1), [1,2), [2,3), [3,9]; values above 9 draw nothing.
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
		if (GameManager.countdown >= 3 && GameManager.countdown <= 9)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.5f - 135, Screen.height * 0.2f - 60, 270, 60), timemain4);
		}
	}
}public class uitext: MonoBehaviour
{
	void Update () 
	{
		guiText.text = string.Empty + GameManager.score;
		
		// Font shrinks as digits grow: up to 99 uses 130, 100 to 999 uses 85, 1000 and above uses
		// 63.
		if (GameManager.score <= 99)
		{
			guiText.fontSize = 130;
		}
		if (GameManager.score > 99 && GameManager.score <= 999)
		{
			guiText.fontSize = 85;
		}
		if (GameManager.score > 999)
		{
			guiText.fontSize = 63;
		}
	}
}public class uitexture: MonoBehaviour
{
	public Texture timet1;
	public Texture timet2;
	public Texture timet3;
	public Texture timet4;
	
	void Start () 
	{
		
	}
	
	void Update () 
	{
		// Icon only changes during play and once score reaches 2; otherwise the last texture
		// stays.
		if (GameManager.menu == 0 && GameManager.over == 0 && GameManager.score >= 2)
		{
			if (GameManager.countdown >= 0 && GameManager.countdown < 1)
			{
				guiTexture.texture = timet1;
			}
			if (GameManager.countdown >= 1 && GameManager.countdown < 2)
			{
				guiTexture.texture = timet2;
			}
			if (GameManager.countdown >= 2 && GameManager.countdown < 3)
			{
				guiTexture.texture = timet3;
			}
			if (GameManager.countdown >= 3 && GameManager.countdown <= 9)
			{
				guiTexture.texture = timet4;
			}
		}
	}
	
}public class whitefade : MonoBehaviour
{
	public Texture whitemain;
	public static float WHITEalpha = 1;
	
	void Start () 
	{
		WHITEalpha = 1;		
	}
	void Update () 
	{
		// Drops 0.05 per frame, so from 1 the flash reaches 0 after about 20 frames, then the
		// object deactivates.
		if (WHITEalpha >= 0)
		{
			WHITEalpha -= 0.05f;
		}
		if (WHITEalpha <= 0)
		{
			gameObject.SetActive(false);
		}	
	}
	
	void OnGUI()
	{
		GUI.color = new Color(1, 1, 1, WHITEalpha);
		// Negative depth draws this flash above GUI with higher depth.
		GUI.depth = -1;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), whitemain);
	}
}
