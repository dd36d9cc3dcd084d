/*
 * Keeps this star's sprite in step with the score, showing a medal exactly one point before each
 * of GameManager's ten thresholds and the plain star at all other times and at game over. A ball
 * entering its trigger is reported to GameManager by this object's name, and then the object hides
 * itself and shows one of seven assigned objects picked at random.
 */
using System;
using UnityEngine;

[Serializable]
public class star7:MonoBehaviour
{
	/// <summary>
	/// Holds the last random choice, from 1 to 7.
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
	public GameObject star3;
	public GameObject star4;
	public GameObject star5;
	public GameObject star6;
	public GameObject star8;
	public GameObject star9;
	/// <summary>
	/// Evaluated on each physics step, with the first matching threshold winning. If
	/// ScoreThreshold5 is 50, the sprite is emerald only at a score of 49 and returns to the star
	/// at 50.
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
		// Game over forces the plain star, whatever the score is.
		if(GameManager.over==1)
		{
			GetComponent<SpriteRenderer>().sprite=star;
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D hitInfo)
	{
		if(hitInfo.name=="ball")
		{
			// Range's integer upper bound is exclusive, so this yields 1 to 7 for the seven fields
			// below.
			starchoice = UnityEngine.Random.Range (1, 8);
			GameManager.hit(transform.name);
			// Once inactive, this object gets no further FixedUpdate or trigger calls, but this
			// method still finishes.
			this.gameObject.SetActive (false);
			if (starchoice == 1) star1.SetActive(true);
			if (starchoice == 2) star3.SetActive(true);
			if (starchoice == 3) star4.SetActive(true);
			if (starchoice == 4) star5.SetActive(true);
			if (starchoice == 5) star6.SetActive(true);
			if (starchoice == 6) star8.SetActive(true);
			if (starchoice == 7) star9.SetActive(true);
		}
	}
}
