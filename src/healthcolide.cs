/*
 * Health pickup: when the object named SpaceCraft hits it, the bar found in Start gains fill, the
 * value is copied to PlayerHealth, and desob is destroyed; desob is also destroyed once 18 seconds
 * have passed.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class healthcolide : MonoBehaviour {
	public Image healthBar;
	public Transform imagee;
	public Transform target;
	public GameObject desob; 

	public float timer;

	public virtual void Start () 
	{
		 target = GameObject.Find ("SpaceCraft").transform;
		 imagee = GameObject.Find ("ImageYeh").transform;
		 healthBar= imagee.GetComponent<Image>();
	}
	
	public virtual void Update () 
	{	
		timer += Time.deltaTime;

		target = GameObject.Find ("SpaceCraft").transform;
		if (timer > 18) {
			GameObject.Destroy (desob);
		}
	}
	public virtual void OnCollisionEnter(Collision collision)
	{
		if(collision.transform.name=="SpaceCraft")
		{
			// Image clamps fillAmount to 0–1, so 0.8 becomes 1.
			healthBar.fillAmount+=0.3f;
			PlayerHealth.amountfill = healthBar.fillAmount;
			GameObject.Destroy(desob);
		}
	}
}
