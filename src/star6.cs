/*
 * Changes this star's sprite to a medal whenever GameManager's score equals one of ten thresholds
 * minus one, and returns it to the plain star otherwise or when the game ends. On contact with the
 * object named "ball", it calls GameManager.hit with its name, disables itself and enables one of
 * seven assigned objects chosen at random.
 */
using System;
using UnityEngine;

[Serializable]
public class star6:MonoBehaviour
{
	/// <summary>
	/// Holds the last random value, from 1 to 7, and keeps it after the hit.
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
	public GameObject star2;
	public GameObject star3;
	public GameObject star4;
	public GameObject star5;
	public GameObject star7;
	public GameObject star8;
	public GameObject star9;
	/// <summary>
	/// Runs on each physics step. The threshold checks go in order, and an earlier one takes
	/// priority if two thresholds produce the same value. For example, if ScoreThreshold4 is 40, a
	/// score of 39 shows platinum.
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
		// When over is 1, the star sprite replaces whatever medal was showing.
		if(GameManager.over==1)
		{
			GetComponent<SpriteRenderer>().sprite=star;
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D hitInfo)
	{
		if(hitInfo.name=="ball")
		{
			// The integer overload excludes its maximum, so this gives 1 to 7, matching the seven
			// targets.
			starchoice = UnityEngine.Random.Range (1, 8);
			GameManager.hit(transform.name);
			// The remaining lines still run after this call and enable the chosen object.
			this.gameObject.SetActive (false);
			if (starchoice == 1) star2.SetActive(true);
			if (starchoice == 2) star3.SetActive(true);
			if (starchoice == 3) star4.SetActive(true);
			if (starchoice == 4) star5.SetActive(true);
			if (starchoice == 5) star7.SetActive(true);
			if (starchoice == 6) star8.SetActive(true);
			if (starchoice == 7) star9.SetActive(true);
		}
	}
}
