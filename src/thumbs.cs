/*
 * Draws the left thumb, right thumb and middle tutorial images over a 1280x800 layout scaled to
 * the screen. Once scoring starts or the game ends, it fades them out through the static TUTalpha
 * and then disables itself.
 */
using System;
using UnityEngine;

[Serializable]
public class thumbs:MonoBehaviour
{
	public float native_width=1280;
	public float native_height=800;
	public Texture thumbl;
	public Texture thumbr;
	public Texture tutmid;
	[NonSerialized]public static float TUTalpha=1;
	public virtual void Start()
	{
		// Resets the shared static alpha, which otherwise keeps its value from a previous run.
		TUTalpha=1;
	}

	public virtual void FixedUpdate()
	{
		if(GameManager.score >= 1 || GameManager.over == 1)
		{
			// From 1, steps of 0.02 take about 50 physics steps to reach zero.
			if(!(TUTalpha<0))
			{
				TUTalpha-=0.02f;
			}
		}
		if(!(TUTalpha>0))
		{
			this.gameObject.SetActive (false);
		}
	}

	public virtual void OnGUI()
	{
		// On a 1920x1200 screen rx and ry are both 1.5. The two scales are applied separately, so
		// other aspect ratios stretch the images.
		float rx=Screen.width / this.native_width;
		float ry=Screen.height / this.native_height;
		GUI.matrix=Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		if(GameManager.menu==0)
		{
			GUI.color=new Color(1, 1, 1, TUTalpha);
		}
		if(GameManager.menu==1)
		{
			GUI.color=new Color(1, 1, 1, 0);
		}
		GUI.DrawTexture(new Rect(0, 320, 480, 480), this.thumbl);
		// Placed at x 800 so its 480 width ends at the 1280 edge. The middle image at 344 is
		// centred, since (1280 - 592) / 2 = 344.
		GUI.DrawTexture(new Rect(800, 320, 480, 480), this.thumbr);
		GUI.DrawTexture(new Rect(344, 456, 592, 128), this.tutmid);
	}
}
