/*
 * Sets the static damage from SelectCraft.choice in Start and again every frame, and applies hits:
 * contact with SPlayer costs 5 health, a missile costs damage, and a missile hit leaving health
 * below 0 destroys the enemy.
 */
using UnityEngine;

[System.Serializable]
public class EnemyHealth : MonoBehaviour
{
	public int health = 19;

	public Transform particle;
    
    [System.NonSerialized]
    public static int damage = 10 ;


    public void Start()
    {
		// A choice outside 1..3 leaves damage at its previous value, initially 10.
		int item = SelectCraft.choice;

		switch( item ){       	
        		case 1:
        		damage = 7;
        		break;
        		
        		case 2:
        		damage = 12;
        		break;
        		
        		case 3:
        		damage = 22;
        		break;
        		}
    }


    public void Update()
    {
    	int item = SelectCraft.choice;

		switch( item ){       	
        		case 1:
        		damage = 7;
        		break;
        		
        		case 2:
        		damage = 12;
        		break;
        		
        		case 3:
        		damage = 22;
        		break;
        		}
    }

	public void OnCollisionEnter(Collision collision){
		if( collision.transform.name == "SPlayer" )health=health-5;
		if( collision.transform.name == "missilePrefab(Clone)" ){
		health=health-damage;
		// Strictly below 0: with 19 health and damage 7 the third hit kills (12, 5, -2), while
		// damage 22 kills on the first.
		if(health<0){
			Instantiate(particle, transform.position, transform.rotation);
			highScore.Score++;

            SpawningEnemy.spawningcount--;

			Destroy(this.gameObject);
		}
		}
		
	}
}
