/*
 * Tracks a networked ship's health: hits on the owned ship lower the healthBar fill and mirror it
 * into the static amountfill, and when it reaches 0 the owner plays an effect and broadcasts
 * Respawn. Respawn acts only on the owner, refilling the bar and moving the ship to a random
 * Spawnpoint. healthBar and canv_barier must be set in the Inspector, since nothing here assigns
 * them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
[RequireComponent( typeof(AudioSource) )]
public class PlayerHealth1 : MonoBehaviour

{
	public Image healthBar;
    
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

	public IEnumerator OnCollisionEnter(Collision collision){
    AudioSource audio = this.GetComponent<AudioSource>();
		// Health is shared: only the owned ship's collisions change it, not another player's copy.
		if(!networkView.isMine) yield break;
		if( collision.transform.name == "mp_missile(Clone)" ){
		healthBar.fillAmount=healthBar.fillAmount-0.12f;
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
			healthBar.fillAmount=healthBar.fillAmount-0.03f;
			amountfill = healthBar.fillAmount;
				audio.Play();
				canv_barier.active=true;
				yield return new WaitForSeconds(2);
				canv_barier.active=false;
				if(onstop == 0)on=1;
				else on=2;
		}
		
		// A health pickup raises the bar to 0.9; it never lowers it.
		if( collision.gameObject.tag == "health" && healthBar.fillAmount < 0.9f )
		{
			amountfill = 0.9f;
			healthBar.fillAmount = 0.9f;
		}
		

	}	

	public void Update(){

		// Only the owned ship fires the RPC; its Respawn resets health, so it fires once.
		if(amountfill == 0 && networkView.isMine){
			Instantiate(parti, transform.position, transform.rotation);
			networkView.RPC("Respawn", RPCMode.All);
		}

	}
			/// <summary>
			/// Marked [RPC] so networkView.RPC can invoke it on every peer; the isMine test lets
			/// only the owner's copy reset and move.
			/// </summary>
			[RPC]
		public void Respawn() 
		{
		
		if (networkView.isMine)
		{
		
		healthBar.fillAmount=1;
		amountfill = healthBar.fillAmount;
		
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag("Spawnpoint");
		
		// Integer Random.Range excludes the upper bound, so the index is valid whenever at least
		// one Spawnpoint-tagged object exists.
		Transform t=gos[Random.Range(0, gos.Length)].transform;
		
		transform.position=t.position;
		transform.rotation=t.rotation;
		}
		
		}
}
