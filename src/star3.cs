/*
 * Shows a medal sprite on this star while the score sits one point below a GameManager threshold,
 * and otherwise shows the plain star. When the ball touches it, it reports its own name to
 * GameManager, hides itself and turns on one of six assigned objects picked at random. Score,
 * game-over flag and thresholds are read from GameManager's static members on each physics step.
 */
using System;
using UnityEngine;

[Serializable]
public class star3:MonoBehaviour
{
	/// <summary>
	/// Holds the last random pick from OnTriggerEnter2D, from 1 to 6 here.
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
	public GameObject star5;
	public GameObject star6;
	public GameObject star7;
	public GameObject star9;
	/// <summary>
	/// Thresholds are checked in order from 1 to 10, and the first match wins. For example, with
	/// ScoreThreshold1 at 10, a score of 9 shows bronze and a score of 10 goes back to the star.
	/// Values of over other than 0 and 1 leave the sprite unchanged.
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
		if(GameManager.over==1)
		{
			GetComponent<SpriteRenderer>().sprite=star;
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D hitInfo)
	{
		if(hitInfo.name=="ball")
		{
			// The integer Range leaves out its upper bound, so this gives 1 to 6, one value for
			// each field below.
			starchoice = UnityEngine.Random.Range (1, 7);
			GameManager.hit(transform.name);
			// Once inactive, this object gets no more FixedUpdate or trigger calls, but the rest
			// of this method still runs.
			this.gameObject.SetActive (false);
			if (starchoice == 1) star1.SetActive(true);
			if (starchoice == 2) star2.SetActive(true);
			if (starchoice == 3) star5.SetActive(true);
			if (starchoice == 4) star6.SetActive(true);
			if (starchoice == 5) star7.SetActive(true);
			if (starchoice == 6) star9.SetActive(true);
		}
	}
}
