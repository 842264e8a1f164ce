/*
 * Wanders the object among twelve waypoints that Start finds by name, choosing one at random every
 * two seconds and stepping toward it with Vector3.MoveTowards. The static flag
 * FollowingScriptEnemy.check gates everything except the timer: while it is nonzero, step stays 0,
 * so there is no motion, no new pick and no bounds check. The bounds checks push the object back
 * inside a box and force an early pick.
 */
using UnityEngine;

[System.Serializable]
public class AImovement4 : MonoBehaviour
{
    public Transform pos_upforward;
    public Transform pos_upbackward;
    public Transform pos_upleft;
    public Transform pos_upright;
    
    public Transform pos_downforward;
    public Transform pos_downbackward;
    public Transform pos_downleft;
    public Transform pos_downright;
    
    public Transform pos_forward;
    public Transform pos_backward;
    public Transform pos_left;
    public Transform pos_right;
    
    public float time;
    public float speed=30;
    
    public int currentNumber;
    public int currentPosition;

    public object go;

    /// <summary>
    /// Each Find needs an active object with exactly that name; if one is missing, reading
    /// .transform on the null result throws and the waypoints after it stay unassigned.
    /// </summary>
    public void Start()
    {
        pos_forward = GameObject.Find("forward4").transform;
        pos_backward = GameObject.Find("backward4").transform;
        pos_left = GameObject.Find("left4").transform;
        pos_right = GameObject.Find("right4").transform;
        
        pos_upforward = GameObject.Find("upforward4").transform;
        pos_upbackward = GameObject.Find("upbackward4").transform;
        pos_upleft = GameObject.Find("upleft4").transform;
        pos_upright = GameObject.Find("upright4").transform;
        
        pos_downforward = GameObject.Find("downforward4").transform;
        pos_downbackward = GameObject.Find("downbackward4").transform;
        pos_downleft = GameObject.Find("downleft4").transform;
        pos_downright = GameObject.Find("downright4").transform;
        
        
    }

    public void Update()
    {
        time += Time.deltaTime;
        float step = 0;
        if ( FollowingScriptEnemy.check == 0 ){
        step = speed * Time.deltaTime;

        if( time > 2 ){
            // Integer Random.Range excludes the upper bound, so currentNumber is 1..3, choosing
            // the up, down or level set, and currentPosition is 1..4.
            currentNumber = Random.Range(1,3+1);
            currentPosition = Random.Range(1,4+1);
            time=0;
        }
	 
		// Below y 4 the object jumps up 5, so y 3 becomes 8; setting time to 4 exceeds 2, so the
		// next frame picks a new target.
		if(transform.position.y < 4) 
        {
 			float yyy = transform.position.y+5;
 			Vector3 yyyy = transform.position;
			yyyy.y = yyy;
			transform.position = yyyy;
            time = 4;
		    }

		    if(transform.position.y > 155)
		    {
 			float yyy = transform.position.y-5;
 			Vector3 yyyy = transform.position;
			yyyy.y = yyy;
			transform.position = yyyy;
            time = 4;
		    }

        // The same 5-unit push keeps z within ±140 and, further down, x within ±130.
        if(transform.position.z > 140) 
        {
 			float zzz = transform.position.z-5;
 			Vector3 zzzz = transform.position;
			zzzz.z = zzz;
			transform.position = zzzz;
            time = 4;
		    }

		    if(transform.position.z < -140) 
        {
 			float zzz = transform.position.z+5;
 			Vector3 zzzz = transform.position;
			zzzz.z = zzz;
			transform.position = zzzz;
            time = 4;
		    }

        if(transform.position.x > 130) 
        {
 			float xxx = transform.position.x-5;
 			Vector3 xxxx = transform.position;
			xxxx.x = xxx;
			transform.position = xxxx;
            time = 4;
		    }

		    if(transform.position.x < -130) 
        {
 			float xxx = transform.position.x+5;
 			Vector3 xxxx = transform.position;
			xxxx.x = xxx;
			transform.position = xxxx;
            time = 4;
		    }
        }
    // currentNumber starts at 0, which matches no case, so nothing moves until the first pick two
    // seconds in.
    switch(currentNumber){
        case 1:
        // MoveTowards never overshoots; at speed 30 and 60 frames per second each step is 0.5
        // units.
        if(currentPosition==1)transform.position = Vector3.MoveTowards(transform.position,pos_upforward.position,step);
        if(currentPosition==2)transform.position = Vector3.MoveTowards(transform.position,pos_upbackward.position,step);
        if(currentPosition==3)transform.position = Vector3.MoveTowards(transform.position,pos_upleft.position,step);
        if(currentPosition==4)transform.position = Vector3.MoveTowards(transform.position,pos_upright.position,step);
        break;

        case 2:
        if(currentPosition==1)transform.position = Vector3.MoveTowards(transform.position,pos_downforward.position,step);
        if(currentPosition==2)transform.position = Vector3.MoveTowards(transform.position,pos_downbackward.position,step);
        if(currentPosition==3)transform.position = Vector3.MoveTowards(transform.position,pos_downleft.position,step);
        if(currentPosition==4)transform.position = Vector3.MoveTowards(transform.position,pos_downright.position,step);
        break;

        case 3:
        if(currentPosition==1)transform.position = Vector3.MoveTowards(transform.position,pos_forward.position,step);
        if(currentPosition==2)transform.position = Vector3.MoveTowards(transform.position,pos_backward.position,step);
        if(currentPosition==3)transform.position = Vector3.MoveTowards(transform.position,pos_left.position,step);
        if(currentPosition==4)transform.position = Vector3.MoveTowards(transform.position,pos_right.position,step);
        break;
    }
    // Runs even while check is set: time keeps growing, so once it passes one second the flag is
    // cleared and wandering resumes.
    if(time>1)FollowingScriptEnemy.check=0;
    }
}
