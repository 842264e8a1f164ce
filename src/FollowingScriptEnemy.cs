/*
 * Keeps target pointed at SpaceCraft and, while that target stays inside this enemy's trigger,
 * turns the enemy toward it, fires bullets in a timed window and closes in. Meanwhile it raises
 * the static check flag, which the wandering scripts read to pause their own movement.
 */
using UnityEngine;

[System.Serializable]
public class FollowingScriptEnemy : MonoBehaviour
{
    public float damp = 3;
    public float enemySpeed = 7;
    /// <summary>
    /// Static, so whichever enemy's OnTriggerStay ran last decides it; the wandering scripts also
    /// clear it after a second.
    /// </summary>
    [System.NonSerialized]
    public static int check;
    
    public float timer;
    public Transform enemyTransform;
    public Transform target;
    public float speed = 5;
    public Transform bullet;
    public Transform bulletSpawn;
    
    public int tf=1;
    public bool attackReady;
    public float delay = 6;
    public int enemynum;

    public void Start()
    {
       target = GameObject.Find("SpaceCraft").transform;
    }

    public void Update()
    {
        // Once SpaceCraft is gone Find returns null and .transform throws; the catch stops
        // following on Sphere1 to Sphere5, which must exist.
        try{
            target = GameObject.Find("SpaceCraft").transform;
        }catch(System.Exception){
            GameObject.Find("Sphere1").GetComponent<FollowingScriptEnemy>().enabled = false;
            GameObject.Find("Sphere2").GetComponent<FollowingScriptEnemy>().enabled = false;
            GameObject.Find("Sphere3").GetComponent<FollowingScriptEnemy>().enabled = false;
            GameObject.Find("Sphere4").GetComponent<FollowingScriptEnemy>().enabled = false;
            GameObject.Find("Sphere5").GetComponent<FollowingScriptEnemy>().enabled = false;
        }
    }

    public void OnTriggerStay( Collider objectTriggered ){
        timer += Time.deltaTime;
        if( objectTriggered.transform == target ){
            // A quarter of the offset; comparing it to 4 below means the enemy advances only while
            // the target is 16 or more units away on x or z.
            Vector3 vec = (target.position - enemyTransform.position) / 4;
            Quaternion direction = Quaternion.LookRotation(target.position - enemyTransform.position);
                         // Turns a damp-scaled share of the way each call, so the turn is smoothed.
                         enemyTransform.rotation = Quaternion.Slerp(enemyTransform.rotation, direction, Time.deltaTime * damp);

// Each enemynum fires only inside its own window of timerr.timer, for example number 3 between
// 0.04 and 0.06.
if(timerr.timer > 0 && timerr.timer < 0.02f && enemynum==1)Instantiate(bullet, bulletSpawn.position, bulletSpawn.rotation);
if(timerr.timer > 0.02f && timerr.timer < 0.04f && enemynum==2)Instantiate(bullet, bulletSpawn.position, bulletSpawn.rotation);
if(timerr.timer > 0.04f && timerr.timer < 0.06f && enemynum==3)Instantiate(bullet, bulletSpawn.position, bulletSpawn.rotation);
if(timerr.timer > 0.06f && timerr.timer < 0.08f && enemynum==4)Instantiate(bullet, bulletSpawn.position, bulletSpawn.rotation);
if(timerr.timer > 0.1f && timerr.timer < 0.12f && enemynum==5)Instantiate(bullet, bulletSpawn.position, bulletSpawn.rotation);

            if( ( Mathf.Abs(vec.x) >= 4 ) || ( Mathf.Abs(vec.z) >= 4 ) )enemyTransform.transform.Translate(Vector3.forward * Time.deltaTime * enemySpeed);
                check = 1;
               
        }
        else check = 0;
    }
}
