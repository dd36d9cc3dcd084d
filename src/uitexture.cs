/*
 * While a round runs and the score is at least 2, picks one of four timer icons each frame from
 * GameManager.countdown.
 */
using UnityEngine;

public class uitexture: MonoBehaviour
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
			// A countdown from 3 through 9 shows timet4, and values outside 0 to 9 keep the last
			// icon.
			if (GameManager.countdown >= 3 && GameManager.countdown <= 9)
			{
				guiTexture.texture = timet4;
			}
		}
	}
	
}
