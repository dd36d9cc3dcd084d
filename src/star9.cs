/*
 * Gives this star a medal sprite when the score is one below a GameManager threshold and the plain
 * star otherwise, resetting it at game over. A collider named "ball" entering the trigger makes it
 * report its name to GameManager, turn itself off and turn on one of seven assigned objects at
 * random.
 */
using System;
using UnityEngine;

[Serializable]
public class star9:MonoBehaviour
{
	/// <summary>
	/// Holds the last random pick, from 1 to 7.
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
	public GameObject star3;
	public GameObject star5;
	public GameObject star6;
	public GameObject star7;
	public GameObject star8;
	/// <summary>
	/// Runs on each physics step, and the earliest matching threshold wins. With ScoreThreshold10
	/// at 100, a score of 99 shows diamond unless an earlier threshold also gives 99.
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
		// Game over overrides the medal and shows the plain star.
		if(GameManager.over==1)
		{
			GetComponent<SpriteRenderer>().sprite=star;
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D hitInfo)
	{
		if(hitInfo.name=="ball")
		{
			// The upper bound is exclusive, so this returns 1 to 7, each tied to one target below.
			starchoice = UnityEngine.Random.Range (1, 8);
			GameManager.hit(transform.name);
			// The lines that follow still execute even though this object is now inactive.
			this.gameObject.SetActive (false);
			if (starchoice == 1) star1.SetActive(true);
			if (starchoice == 2) star2.SetActive(true);
			if (starchoice == 3) star3.SetActive(true);
			if (starchoice == 4) star5.SetActive(true);
			if (starchoice == 5) star6.SetActive(true);
			if (starchoice == 6) star7.SetActive(true);
			if (starchoice == 7) star8.SetActive(true);
		}
	}
}
