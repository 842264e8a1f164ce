/*
 * Keeps target pointed at SpaceCraft every frame; when SpaceCraft touches this object it sets the
 * static openSP to 1 and destroys desob.
 */
using UnityEngine;

[System.Serializable]
public class SpecialBullet : MonoBehaviour

{
 public Transform target;
 
 public GameObject desob;
 
 [System.NonSerialized]
 public static int openSP;
 
 public Transform sp1;
 public Transform sp2;
 public Transform sp3;

    public void Start()
    {
    	
    }


    public void Update()
    {
    	target = GameObject.Find("SpaceCraft").transform;
    
    }
	
	public void OnCollisionEnter(Collision collision){
		if( collision.transform.name == "SpaceCraft" ){
		openSP=1;
		Destroy(desob);
		}
}

}
