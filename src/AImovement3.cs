/*
 * Steers an object among twelve markers named with a trailing 3, stepping toward the chosen one
 * each frame via Vector3.MoveTowards. A new random group and direction are taken every two
 * seconds, and immediately after any push-back from the edge of a fixed box. No step is taken
 * while the static FollowingScriptEnemy.check is nonzero. Update itself resets that flag to 0 once
 * more than one second has gone by on its timer.
 */
using System;
using UnityEngine;

[Serializable]
public class AImovement3 : MonoBehaviour
{
	/// <summary>
	/// Set in Start. The up, down and plain groups answer to currentNumber 1, 2 and 3, and
	/// currentPosition 1 to 4 selects the member.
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
	/// Counts up each frame. It is reset to 0 by a draw and forced to 4 by a bound hit, which
	/// triggers a draw next frame.
	/// </summary>
	public float time;

	/// <summary>
	/// Distance per second. At a 0.02 s frame, 30 yields 0.6 units per step.
	/// </summary>
	public float speed = 30f;

	/// <summary>
	/// Starts at 0, which no switch case handles, so the object does not head for any marker before
	/// the first draw.
	/// </summary>
	public int currentNumber;

	public int currentPosition;

	public object go;

	public virtual void Start()
	{
		// A name with no active object makes GameObject.Find return null, and the .transform
		// access then throws.
		pos_forward = GameObject.Find("forward3").transform;
		pos_backward = GameObject.Find("backward3").transform;
		pos_left = GameObject.Find("left3").transform;
		pos_right = GameObject.Find("right3").transform;
		pos_upforward = GameObject.Find("upforward3").transform;
		pos_upbackward = GameObject.Find("upbackward3").transform;
		pos_upleft = GameObject.Find("upleft3").transform;
		pos_upright = GameObject.Find("upright3").transform;
		pos_downforward = GameObject.Find("downforward3").transform;
		pos_downbackward = GameObject.Find("downbackward3").transform;
		pos_downleft = GameObject.Find("downleft3").transform;
		pos_downright = GameObject.Find("downright3").transform;
	}

	public virtual void Update()
	{
		time = time + Time.deltaTime;
		// Kept at 0 unless check is 0, so a paused object calls MoveTowards with no step and stays
		// put.
		float num = 0f;
		if (FollowingScriptEnemy.check == 0)
		{
			num = speed * Time.deltaTime;
			if (time > 2f)
			{
				// The max of integer Random.Range is exclusive: 4 gives 1 to 3, and 5 gives 1 to
				// 4.
				currentNumber = UnityEngine.Random.Range(1, 4);
				currentPosition = UnityEngine.Random.Range(1, 5);
				time = 0f;
			}
			// Allowed ranges are y 4 to 155, z -140 to 140 and x -130 to 130. A breach shifts only
			// that axis 5 units inward.
			if (!(transform.position.y >= 4f))
			{
				float num2 = transform.position.y + 5f;
				// Writing an axis needs a local copy of transform.position assigned back, since
				// the property returns a value copy.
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
		// A bound hit sets time to 4, which exceeds 1, so the flag is reset in that same frame.
		if (!(time <= 1f))
		{
			FollowingScriptEnemy.check = 0;
		}
	}

	public virtual void Main()
	{
	}
}
