using UnityEngine;

/// <summary>
/// While a run is on (x is 1), brings in one enemy a frame at its own place until spawningcount
/// reaches the number of prefabs; a kill frees a slot.
/// </summary>
[System.Serializable]
public class SpawningEnemy : MonoBehaviour
{
    public Transform[] enemies;

    [System.NonSerialized]
    public static int x;
    [System.NonSerialized]
    public static int spawningcount;

    public void Update()
    {
        if( x == 1 && spawningcount < enemies.Length ){
            Instantiate(enemies[spawningcount], transform.position, transform.rotation);
            spawningcount++;
        }
    }
}
