/*
 * Moves the object toward one of twelve waypoints looked up by name in Start, re-picking a random
 * one every two seconds and advancing speed units per second with Vector3.MoveTowards. While the
 * static FollowingScriptEnemy.check is nonzero, step is 0, so the object stands still and neither
 * picks nor bounds checks run. Leaving the box triggers a 5-unit push back and an immediate
 * re-pick.
 */
using UnityEngine;

[System.Serializable]
public class AImovement5 : MonoBehaviour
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
    /// Every Find must match an active object of that name; a missing one makes .transform throw on
    /// null and leaves the remaining waypoints unassigned.
    /// </summary>
    public void Start()
    {
        pos_forward = GameObject.Find("forward5").transform;
        pos_backward = GameObject.Find("backward5").transform;
        pos_left = GameObject.Find("left5").transform;
        pos_right = GameObject.Find("right5").transform;
        
        pos_upforward = GameObject.Find("upforward5").transform;
        pos_upbackward = GameObject.Find("upbackward5").transform;
        pos_upleft = GameObject.Find("upleft5").transform;
        pos_upright = GameObject.Find("upright5").transform;
        
        pos_downforward = GameObject.Find("downforward5").transform;
        pos_downbackward = GameObject.Find("downbackward5").transform;
        pos_downleft = GameObject.Find("downleft5").transform;
        pos_downright = GameObject.Find("downright5").transform;
    }
 
    public void Update()
    {
        time += Time.deltaTime;
        float step = 0;
        if ( FollowingScriptEnemy.check == 0 ){
        step = speed * Time.deltaTime;

        if( time > 2 ){
            // Integer Random.Range excludes its upper bound: currentNumber falls in 1..3,
            // selecting the up, down or level set, and currentPosition in 1..4.
            currentNumber = Random.Range(1,3+1);
            currentPosition = Random.Range(1,4+1);
            time=0;
        }
	 
		// Under y 4 the object is lifted 5, so y 2 becomes 7; time 4 is above 2, so a new target
		// is picked next frame.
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

        // Identical pushes keep z inside ±140 and, below, x inside ±130.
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
    // With currentNumber still 0 no case matches, so the object waits for the first pick after two
    // seconds.
    switch(currentNumber){
        case 1:
        // MoveTowards stops exactly at the target; at speed 30 and 60 frames per second a step is
        // 0.5 units.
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
    // Outside the gate, so even while check is set the timer passes one second and the flag is
    // cleared, letting movement resume.
    if(time>1)FollowingScriptEnemy.check=0;
    }
}
