/*
 * Fades a full-screen white texture from opaque, dropping the shared alpha by 0.05 a frame, then
 * turns the object off after about twenty frames.
 */
using UnityEngine;

public class whitefade : MonoBehaviour
{
	public Texture whitemain;
	public static float WHITEalpha = 1;
	
	void Start () 
	{
		WHITEalpha = 1;		
	}
	void Update () 
	{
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
		GUI.depth = -1;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), whitemain);
	}
}
