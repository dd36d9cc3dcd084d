/*
 * Runs a collectible star. Each physics step it shows a medal sprite when the score is one short
 * of a threshold. When the object named "ball" enters its trigger, it reports its own name to
 * GameManager.hit, hides itself and activates one of six other star objects at random.
 */
using UnityEngine;

public class star1 : MonoBehaviour {
	public  int starchoice;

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
	
	public GameObject star3;
	public GameObject star4;
	public GameObject star6;
	public GameObject star7;
	public GameObject star8;
	public GameObject star9;
	
	public void FixedUpdate (){
		
		// The else chain hangs on the inner ifs, so the whole chain runs only while over is 0 and
		// the first matching threshold wins; with score equal to ScoreThreshold3 - 1 the sprite
		// becomes gold, otherwise star.
		if(GameManager.over==0)
		if(GameManager.score==GameManager.ScoreThreshold1-1)
				GetComponent<SpriteRenderer>().sprite = bronze;
			else 
		if(GameManager.score==GameManager.ScoreThreshold2-1)
				GetComponent<SpriteRenderer>().sprite = silver;
		else 
		if(GameManager.score==GameManager.ScoreThreshold3-1)
				GetComponent<SpriteRenderer>().sprite = gold;
		else 
		if(GameManager.score==GameManager.ScoreThreshold4-1)
				GetComponent<SpriteRenderer>().sprite = platinum;
		else 
		if(GameManager.score==GameManager.ScoreThreshold5-1)
				GetComponent<SpriteRenderer>().sprite = emerald;
		else 
		if(GameManager.score==GameManager.ScoreThreshold6-1)
				GetComponent<SpriteRenderer>().sprite = onyx;
		else 
		if(GameManager.score==GameManager.ScoreThreshold7-1)
				GetComponent<SpriteRenderer>().sprite = crystal;
		else 
		if(GameManager.score==GameManager.ScoreThreshold8-1)
				GetComponent<SpriteRenderer>().sprite = sapphire;
		else 
		if(GameManager.score==GameManager.ScoreThreshold9-1)
				GetComponent<SpriteRenderer>().sprite = ruby;
		else 
		if(GameManager.score==GameManager.ScoreThreshold10-1)
				GetComponent<SpriteRenderer>().sprite = diamond;
		else
			   GetComponent<SpriteRenderer>().sprite = star;
		
		// With over at 1 the plain star always shows; other values leave the last sprite in place.
		if(GameManager.over==1)
				GetComponent<SpriteRenderer>().sprite = star;
		
		
		
		}
		
	public virtual void OnTriggerEnter2D ( Collider2D hitInfo){
		if(hitInfo.name=="ball"){	
			
			// The integer overload excludes the maximum, so starchoice is 1 to 6, each equally
			// likely.
			starchoice = Random.Range (1, 7);
			GameManager.hit(transform.name);
			gameObject.SetActive(false);
			
			if(starchoice==1)
				star3.SetActive(true);
			if(starchoice==2)
				star4.SetActive(true);
			if(starchoice==3)
				star6.SetActive(true);
			if(starchoice==4)
				star7.SetActive(true);
			if(starchoice==5)
				star8.SetActive(true);
			if(starchoice==6)
				star9.SetActive(true);
			
		
			}
		
	}
}
