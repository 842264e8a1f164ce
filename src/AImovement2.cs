/*
 * Wanders an object between twelve markers whose names end in 2, moving toward the current one
 * with Vector3.MoveTowards each frame. Update draws a new group and direction after two seconds,
 * or on the next frame after the object strays out of a fixed box and is pushed 5 units back in.
 * The shared static FollowingScriptEnemy.check gates movement: any nonzero value stops stepping,
 * and Update resets it to 0 whenever the timer exceeds one second.
 */
using System;
using UnityEngine;

[Serializable]
public class AImovement2 : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start. currentNumber 1 uses the up markers, 2 the down markers and 3 the plain
	/// ones, with currentPosition 1 to 4 choosing among each four.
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
	/// Timer for redraws. A draw resets it to 0, and a bound hit sets it to 4 so it exceeds 2 on
	/// the next frame.
	/// </summary>
	public float time;

	/// <summary>
	/// Units per second. For example, 30 times a 0.016 s frame gives a step of 0.48 units.
	/// </summary>
	public float speed = 30f;

	/// <summary>
	/// Zero before the first draw, so the switch moves toward nothing until two seconds have
	/// passed.
	/// </summary>
	public int currentNumber;

	public int currentPosition;

	public object go;

	public virtual void Start()
	{
		// Each marker must be an active object with this exact name, since GameObject.Find yields
		// null otherwise and .transform then throws.
		pos_forward = GameObject.Find("forward2").transform;
		pos_backward = GameObject.Find("backward2").transform;
		pos_left = GameObject.Find("left2").transform;
		pos_right = GameObject.Find("right2").transform;
		pos_upforward = GameObject.Find("upforward2").transform;
		pos_upbackward = GameObject.Find("upbackward2").transform;
		pos_upleft = GameObject.Find("upleft2").transform;
		pos_upright = GameObject.Find("upright2").transform;
		pos_downforward = GameObject.Find("downforward2").transform;
		pos_downbackward = GameObject.Find("downbackward2").transform;
		pos_downleft = GameObject.Find("downleft2").transform;
		pos_downright = GameObject.Find("downright2").transform;
	}

	public virtual void Update()
	{
		time = time + Time.deltaTime;
		// Left at 0 when check is nonzero; a MoveTowards step of 0 leaves the position unchanged.
		float num = 0f;
		if (FollowingScriptEnemy.check == 0)
		{
			num = speed * Time.deltaTime;
			if (time > 2f)
			{
				// Integer Random.Range has an exclusive upper bound: group 1 to 3, position 1 to
				// 4.
				currentNumber = UnityEngine.Random.Range(1, 4);
				currentPosition = UnityEngine.Random.Range(1, 5);
				time = 0f;
			}
			// Bounds on each axis are y 4 to 155, z within 140 and x within 130. A breach moves
			// that axis 5 units back toward the inside.
			if (!(transform.position.y >= 4f))
			{
				float num2 = transform.position.y + 5f;
				// The copy returned by transform.position is edited and then assigned back,
				// because changing it alone would not move the object.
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
		// Because a bound hit sets time to 4, the flag is cleared in the same frame as the
		// push-back.
		if (!(time <= 1f))
		{
			FollowingScriptEnemy.check = 0;
		}
	}

	public virtual void Main()
	{
	}
}
