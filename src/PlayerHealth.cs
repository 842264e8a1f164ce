/*
 * Tracks the ship's health as the fill of the ImageYeh UI image. Each hit lowers the fill, copies
 * it into the static amountfill, raises the static on flag and plays the hit sound. Update
 * restores the green tint above 0.9 and, at 0, destroys the ship, swaps the pause UI for game over
 * and stops the five sphere enemies following.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
[RequireComponent( typeof(AudioSource) )]
public class PlayerHealth : MonoBehaviour

{
	public Image healthBar;
    
    /// <summary>
    /// Static copy of the bar fill, updated after each hit; Update tests this value, not the image.
    /// </summary>
    [System.NonSerialized]
    public static float amountfill = 1;
    public float fillAmount;
    
    [System.NonSerialized]
    public static int on;
    [System.NonSerialized]
    public static int onstop;

	public Transform canv_barier;
	
	 public Transform imagee;
	 public Transform parti;
	 public Transform gameover;
    public Transform pause;

    [System.NonSerialized]
    public static int y;

    public void Start()
    {
    	imagee = GameObject.Find("ImageYeh").transform;
    	healthBar = imagee.GetComponent<Image>();
    	int gr = 255;
    	
    	Color tempColor = healthBar.color;
        tempColor.g = gr ;
        healthBar.color = tempColor;
        
        
    	int red = 0;
        Color tempColorr = healthBar.color;
        tempColorr.r = red ;
        healthBar.color = tempColorr;
        
    }
    
    
	/// <summary>
	/// A coroutine so the wall branch can wait; the AudioSource it plays is guaranteed by
	/// RequireComponent.
	/// </summary>
	public IEnumerator OnCollisionEnter(Collision collision){
    AudioSource audio = this.GetComponent<AudioSource>();
		if( collision.transform.name == "missileEnemy(Clone)" ){
		// Image.fillAmount clamps to 0..1, so from 1 eight missile hits leave about 0.04 and the
		// ninth clamps to exactly 0.
		healthBar.fillAmount=healthBar.fillAmount-0.12f;
		amountfill = healthBar.fillAmount;
		// on becomes 1 normally and 2 while onstop is nonzero.
		if(onstop == 0)on=1;
		else on=2;
		audio.Play();
		}
		
		if( collision.transform.name == "Enemy1(Clone)" ){
		healthBar.fillAmount=healthBar.fillAmount-0.03f;
		amountfill = healthBar.fillAmount;
		if(onstop == 0)on=1;
		else on=2;
		audio.Play();
		}
		
		if( collision.transform.name == "Enemy2(Clone)" ){
		healthBar.fillAmount=healthBar.fillAmount-0.03f;
		amountfill = healthBar.fillAmount;
		if(onstop == 0)on=1;
		else on=2;
		audio.Play();
		}
		
		if( collision.transform.name == "Enemy3(Clone)" ){
		healthBar.fillAmount=healthBar.fillAmount-0.03f;
		amountfill = healthBar.fillAmount;
		if(onstop == 0)on=1;
		else on=2;
		audio.Play();
		}
		
		if( collision.transform.name == "Enemy4(Clone)" ){
		healthBar.fillAmount=healthBar.fillAmount-0.03f;
		amountfill = healthBar.fillAmount;
		if(onstop == 0)on=1;
		else on=2;
		audio.Play();
		}
		
		if( collision.transform.name == "Enemy5(Clone)" ){
		healthBar.fillAmount=healthBar.fillAmount-0.03f;
		amountfill = healthBar.fillAmount;
		if(onstop == 0)on=1;
		else on=2;
		audio.Play();
		}
		
		if( collision.gameObject.tag == "barier" )
		{
			healthBar.fillAmount=healthBar.fillAmount-0.03f;
			amountfill = healthBar.fillAmount;
			if(onstop == 0)on=1;
			else on=2;
				audio.Play();
		}
		
		
		if( collision.gameObject.tag == "wallbarier" )
		{
			// Exceptions from the fill update are swallowed so the sound and warning canvas still
			// follow.
			try{
				healthBar.fillAmount=healthBar.fillAmount-0.03f;
				amountfill = healthBar.fillAmount;
			}catch(System.Exception){
			
			}
				audio.Play();
				canv_barier.active=true;
				// The canvas stays shown for two seconds; here on is set only after the wait.
				yield return new WaitForSeconds(2);
				canv_barier.active=false;
				if(onstop == 0)on=1;
				else on=2;
		}
	}	

	public void Update(){

        imagee = GameObject.Find("ImageYeh").transform;
    	healthBar = imagee.GetComponent<Image>();

        // Above 0.9 the tint returns to green with no red, as in Start.
        if(amountfill > 0.9f){
    	int gr = 255;
    	
    	Color tempColor = healthBar.color;
        tempColor.g = gr ;
        healthBar.color = tempColor;
        
        
    	int red = 0;
        Color tempColorr = healthBar.color;
        tempColorr.r = red ;
        healthBar.color = tempColorr;


        }

		// Exact zero is reachable because the fill clamps at 0; Destroy takes effect at frame end,
		// so the lines after it still run.
		if(amountfill == 0){
			Instantiate(parti, transform.position, transform.rotation);
			Destroy(this.gameObject);
            pause.active = false;
			gameover.active = true;
            GameObject.Find("Sphere1").GetComponent<FollowingScriptEnemy>().enabled = false;
            GameObject.Find("Sphere2").GetComponent<FollowingScriptEnemy>().enabled = false;
            GameObject.Find("Sphere3").GetComponent<FollowingScriptEnemy>().enabled = false;
            GameObject.Find("Sphere4").GetComponent<FollowingScriptEnemy>().enabled = false;
            GameObject.Find("Sphere5").GetComponent<FollowingScriptEnemy>().enabled = false;
        }

	}
	
}
