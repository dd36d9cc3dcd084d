/*
 * Runs the same star behaviour with five follow-up stars. The sprite turns to a medal when the
 * score is one below a threshold. A hit by "ball" calls GameManager.hit with this object's name,
 * deactivates it and enables one of star3, star4, star5, star8 or star9.
 */
using UnityEngine;

public class star2 : MonoBehaviour {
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
	public GameObject star5;
	
	public GameObject star8;
	public GameObject star9;
	
	public void FixedUpdate (){
		
		// The threshold chain runs only while over is 0; the earliest threshold matched decides
		// the medal, and no match restores star.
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
		
		if(GameManager.over==1)
				GetComponent<SpriteRenderer>().sprite = star;
		
		
		
		}
		
	public virtual void OnTriggerEnter2D ( Collider2D hitInfo){
		if(hitInfo.name=="ball"){	
			
			// Random.Range(1, 6) on integers yields 1 to 5, one value per follow-up star.
			starchoice = Random.Range (1, 6);
			GameManager.hit(transform.name);
			
			// Deactivating itself does not end this method, so the chosen star is still enabled
			// below.
			gameObject.SetActive(false);
			
			if(starchoice==1)
				star3.SetActive(true);
			if(starchoice==2)
				star4.SetActive(true);
			if(starchoice==3)
				star5.SetActive(true);
			if(starchoice==4)
				star8.SetActive(true);
			if(starchoice==5)
				star9.SetActive(true);
		
			}
		
	}
}
