/*
 * Displays a medal sprite on this star when the score is one short of any GameManager threshold
 * and the plain star otherwise, and switches back to the star at game over. When hit by the object
 * named "ball", it calls GameManager.hit with its own name, deactivates itself and activates one
 * of seven assigned objects chosen at random.
 */
using System;
using UnityEngine;

[Serializable]
public class star8:MonoBehaviour
{
	/// <summary>
	/// Holds the most recent random pick, from 1 to 7.
	/// </summary>
	public int starchoice=0;
	public Sprite star;
	public Sprite bronze;
	public Sprite silver;
	public Sprite gold;
	public Sprite platinum;
	public Sprite emerald;
	public Sprite onyx;
	public Sprite crystal;
	public Sprite sapphire;
	public Sprite ruby;
	public Sprite diamond;
	public GameObject star1;
	public GameObject star2;
	public GameObject star4;
	public GameObject star5;
	public GameObject star6;
	public GameObject star7;
	public GameObject star9;
	/// <summary>
	/// Runs on each physics step. Checks go from threshold 1 to 10, and the first equal one sets
	/// the sprite. If ScoreThreshold6 is 60, a score of 59 shows onyx.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if(GameManager.over==0)
		{
			if(GameManager.score == GameManager.ScoreThreshold1-1)
			{
				GetComponent<SpriteRenderer>().sprite=bronze;
			}
			else if(GameManager.score == GameManager.ScoreThreshold2-1)
			{
				GetComponent<SpriteRenderer>().sprite=silver;
			}
			else if(GameManager.score == GameManager.ScoreThreshold3-1)
			{
				GetComponent<SpriteRenderer>().sprite=gold;
			}
			else if(GameManager.score == GameManager.ScoreThreshold4-1)
			{
				GetComponent<SpriteRenderer>().sprite=platinum;
			}
			else if(GameManager.score == GameManager.ScoreThreshold5-1)
			{
				GetComponent<SpriteRenderer>().sprite=emerald;
			}
			else if(GameManager.score == GameManager.ScoreThreshold6-1)
			{
				GetComponent<SpriteRenderer>().sprite=onyx;
			}
			else if(GameManager.score == GameManager.ScoreThreshold7-1)
			{
				GetComponent<SpriteRenderer>().sprite=crystal;
			}
			else if(GameManager.score == GameManager.ScoreThreshold8-1)
			{
				GetComponent<SpriteRenderer>().sprite=sapphire;
			}
			else if(GameManager.score == GameManager.ScoreThreshold9-1)
			{
				GetComponent<SpriteRenderer>().sprite=ruby;
			}
			else if(GameManager.score == GameManager.ScoreThreshold10-1)
			{
				GetComponent<SpriteRenderer>().sprite=diamond;
			}
			else
			{
				GetComponent<SpriteRenderer>().sprite=star;
			}
		}
		// This check is outside the first branch, so game over always resets the sprite to the
		// star.
		if(GameManager.over==1)
		{
			GetComponent<SpriteRenderer>().sprite=star;
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D hitInfo)
	{
		if(hitInfo.name=="ball")
		{
			// The integer form excludes 8, so values run from 1 to 7, one for each target field.
			starchoice = UnityEngine.Random.Range (1, 8);
			GameManager.hit(transform.name);
			// The rest of the method still runs after deactivation, so the chosen object is still
			// enabled.
			this.gameObject.SetActive (false);
			if (starchoice == 1) star1.SetActive(true);
			if (starchoice == 2) star2.SetActive(true);
			if (starchoice == 3) star4.SetActive(true);
			if (starchoice == 4) star5.SetActive(true);
			if (starchoice == 5) star6.SetActive(true);
			if (starchoice == 6) star7.SetActive(true);
			if (starchoice == 7) star9.SetActive(true);
		}
	}
}
