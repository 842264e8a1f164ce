/*
 * UI handler for craft one: selectCraft sets the choice, resets player health to 1 and
 * SpawningEnemy.x to 1, and zeroes the spawn count and score.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class choiceCraftIsOne : MonoBehaviour
{
public Image healthBar;

    public void Start()
    {    	
    }

    public void Update()
    {
    }

    public void selectCraft(){
    // Craft one: EnemyHealth sets the enemy damage to 7.
    SelectCraft.choice = 1;
    healthyeah();
    highScore.Score = 0;

    }
    
    public void healthyeah(){
    PlayerHealth.amountfill = 1;
    SpawningEnemy.x = 1;
	SpawningEnemy.spawningcount = 0;
    }
}
