/*
 * Shows a medal sprite while GameManager's score sits one below any of its ten thresholds, and
 * shows the plain star otherwise or once the game is over. A ball entering the trigger reports
 * this object's name to GameManager, turns this object off and turns on one of four assigned
 * objects at random.
 */
using System;
using UnityEngine;

[Serializable]
public class star5:MonoBehaviour
{
	/// <summary>
	/// Holds the last pick, from 1 to 4.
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
	public GameObject star6;
	public GameObject star7;
	public GameObject star8;
	public GameObject star9;
	/// <summary>
	/// Called on each physics step. The comparisons run from threshold 1 upward, and the first hit
	/// decides the sprite. With ScoreThreshold3 at 30, a score of 29 gives gold and a score of 30
	/// gives the star.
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
		// At game over the medal is cleared back to the star sprite.
		if(GameManager.over==1)
		{
			GetComponent<SpriteRenderer>().sprite=star;
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D hitInfo)
	{
		if(hitInfo.name=="ball")
		{
			// Range(1, 5) with integers excludes 5, so it yields 1 to 4 to match the four fields.
			starchoice = UnityEngine.Random.Range (1, 5);
			GameManager.hit(transform.name);
			// After this the object stops receiving physics callbacks, but the method runs on to
			// enable a target.
			this.gameObject.SetActive (false);
			if (starchoice == 1) star6.SetActive(true);
			if (starchoice == 2) star7.SetActive(true);
			if (starchoice == 3) star8.SetActive(true);
			if (starchoice == 4) star9.SetActive(true);
		}
	}
}
