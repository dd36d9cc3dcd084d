/*
 * Swaps this star's sprite for a medal while GameManager's score is exactly one below one of its
 * ten thresholds, and resets it to the plain star at game over. When the ball enters its trigger,
 * it calls GameManager.hit with its own name, deactivates itself and activates one of seven
 * assigned objects chosen at random. All the game state it reads is static on GameManager.
 */
using System;
using UnityEngine;

[Serializable]
public class star4:MonoBehaviour
{
	/// <summary>
	/// Holds the most recent random pick, from 1 to 7. It stays set after the hit.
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
	public GameObject star8;
	public GameObject star9;
	/// <summary>
	/// Runs on each physics step. The if/else chain stops at the first threshold that matches. If
	/// the score is 19 and ScoreThreshold2 is 20, silver shows, and only while the score stays at
	/// 19.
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
		// Kept separate from the first branch, so at game over the star sprite replaces any medal
		// that was showing.
		if(GameManager.over==1)
		{
			GetComponent<SpriteRenderer>().sprite=star;
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D hitInfo)
	{
		if(hitInfo.name=="ball")
		{
			// The upper bound is exclusive, so this gives values 1 to 7, each mapped to one target
			// below.
			starchoice = UnityEngine.Random.Range (1, 8);
			GameManager.hit(transform.name);
			// Deactivating first still lets the following lines run and enable the chosen object.
			this.gameObject.SetActive (false);
			if (starchoice == 1) star1.SetActive(true);
			if (starchoice == 2) star2.SetActive(true);
			if (starchoice == 3) star5.SetActive(true);
			if (starchoice == 4) star6.SetActive(true);
			if (starchoice == 5) star7.SetActive(true);
			if (starchoice == 6) star8.SetActive(true);
			if (starchoice == 7) star9.SetActive(true);
		}
	}
}
