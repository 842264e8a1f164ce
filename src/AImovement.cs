/*
 * Moves an object in a random wander toward one of twelve scene markers at a time, stepping with
 * Vector3.MoveTowards each frame. Every two seconds Update draws a marker group and a direction
 * within it. Leaving a fixed box pushes the object 5 units back and forces a new draw. Steps
 * advance only while the static FollowingScriptEnemy.check is 0, and Update sets that flag back to
 * 0 once its timer passes one second.
 */
using System;
using UnityEngine;

[Serializable]
public class AImovement : MonoBehaviour
{
	/// <summary>
	/// Filled by Start. The up set serves currentNumber 1, the down set 2 and the plain set 3, each
	/// chosen by currentPosition 1 to 4.
	/// </summary>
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

	/// <summary>
	/// Seconds since the last draw. It is set to 0 on a draw and to 4 on a bound hit, so the next
	/// frame draws again.
	/// </summary>
	public float time;

	/// <summary>
	/// At 30 and a 0.02 s frame, a step is at most 0.6 units.
	/// </summary>
	public float speed = 30f;

	/// <summary>
	/// Stays 0 until the first draw, which matches no switch case, so no marker is approached for
	/// the first two seconds.
	/// </summary>
	public int currentNumber;

	public int currentPosition;

	public object go;

	public virtual void Start()
	{
		// GameObject.Find returns null when no active object has the name, so a missing marker
		// makes the .transform access throw.
		pos_forward = GameObject.Find("forward").transform;
		pos_backward = GameObject.Find("backward").transform;
		pos_left = GameObject.Find("left").transform;
		pos_right = GameObject.Find("right").transform;
		pos_upforward = GameObject.Find("upforward").transform;
		pos_upbackward = GameObject.Find("upbackward").transform;
		pos_upleft = GameObject.Find("upleft").transform;
		pos_upright = GameObject.Find("upright").transform;
		pos_downforward = GameObject.Find("downforward").transform;
		pos_downbackward = GameObject.Find("downbackward").transform;
		pos_downleft = GameObject.Find("downleft").transform;
		pos_downright = GameObject.Find("downright").transform;
	}

	public virtual void Update()
	{
		time = time + Time.deltaTime;
		// Stays 0 while check is nonzero, so MoveTowards returns the current position and the
		// object holds still.
		float num = 0f;
		if (FollowingScriptEnemy.check == 0)
		{
			num = speed * Time.deltaTime;
			if (time > 2f)
			{
				// The int overload of Random.Range excludes its max, giving 1 to 3 here and 1 to 4
				// below.
				currentNumber = UnityEngine.Random.Range(1, 4);
				currentPosition = UnityEngine.Random.Range(1, 5);
				time = 0f;
			}
			// The box is y 4 to 155, z -140 to 140 and x -130 to 130. Outside it the axis jumps 5
			// units inward rather than being clamped.
			if (!(transform.position.y >= 4f))
			{
				// transform.position returns a copy, so the axis is set on a local vector and
				// written back whole.
				float num2 = transform.position.y + 5f;
				Vector3 position = transform.position;
				float num3 = (position.y = num2);
				Vector3 vector3 = (transform.position = position);
				time = 4f;
			}

			if (!(transform.position.y <= 155f))
			{
				float num4 = transform.position.y - 5f;
				Vector3 position2 = transform.position;
				float num5 = (position2.y = num4);
				Vector3 vector6 = (transform.position = position2);
				time = 4f;
			}

			if (!(transform.position.z <= 140f))
			{
				float num6 = transform.position.z - 5f;
				Vector3 position3 = transform.position;
				float num7 = (position3.z = num6);
				Vector3 vector9 = (transform.position = position3);
				time = 4f;
			}

			if (!(transform.position.z >= -140f))
			{
				float num8 = transform.position.z + 5f;
				Vector3 position4 = transform.position;
				float num9 = (position4.z = num8);
				Vector3 vector12 = (transform.position = position4);
				time = 4f;
			}

			if (!(transform.position.x <= 130f))
			{
				float num10 = transform.position.x - 5f;
				Vector3 position5 = transform.position;
				float num11 = (position5.x = num10);
				Vector3 vector15 = (transform.position = position5);
				time = 4f;
			}

			if (!(transform.position.x >= -130f))
			{
				float num12 = transform.position.x + 5f;
				Vector3 position6 = transform.position;
				float num13 = (position6.x = num12);
				Vector3 vector18 = (transform.position = position6);
				time = 4f;
			}
		}
		switch (currentNumber)
		{
		case 1:
			if (currentPosition == 1)
			{
				transform.position = Vector3.MoveTowards(transform.position, pos_upforward.position, num);
			}
			if (currentPosition == 2)
			{
				transform.position = Vector3.MoveTowards(transform.position, pos_upbackward.position, num);
			}
			if (currentPosition == 3)
			{
				transform.position = Vector3.MoveTowards(transform.position, pos_upleft.position, num);
			}
			if (currentPosition == 4)
			{
				transform.position = Vector3.MoveTowards(transform.position, pos_upright.position, num);
			}
			break;
		case 2:
			if (currentPosition == 1)
			{
				transform.position = Vector3.MoveTowards(transform.position, pos_downforward.position, num);
			}
			if (currentPosition == 2)
			{
				transform.position = Vector3.MoveTowards(transform.position, pos_downbackward.position, num);
			}
			if (currentPosition == 3)
			{
				transform.position = Vector3.MoveTowards(transform.position, pos_downleft.position, num);
			}
			if (currentPosition == 4)
			{
				transform.position = Vector3.MoveTowards(transform.position, pos_downright.position, num);
			}
			break;
		case 3:
			if (currentPosition == 1)
			{
				transform.position = Vector3.MoveTowards(transform.position, pos_forward.position, num);
			}
			if (currentPosition == 2)
			{
				transform.position = Vector3.MoveTowards(transform.position, pos_backward.position, num);
			}
			if (currentPosition == 3)
			{
				transform.position = Vector3.MoveTowards(transform.position, pos_left.position, num);
			}
			if (currentPosition == 4)
			{
				transform.position = Vector3.MoveTowards(transform.position, pos_right.position, num);
			}
			break;
		}
		// A bound hit sets time to 4, so this also clears the flag in that same frame.
		if (!(time <= 1f))
		{
			FollowingScriptEnemy.check = 0;
		}
	}

	public virtual void Main()
	{
	}
}
