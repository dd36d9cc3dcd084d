/*
 * Each frame writes GameManager.score as text, shrinking the font from 130 to 85 to 63 past 99 and
 * 999.
 */
using UnityEngine;

public class uitext: MonoBehaviour
{
	void Update () 
	{
		guiText.text = string.Empty + GameManager.score;
		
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
}
