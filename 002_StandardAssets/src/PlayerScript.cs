/*
 * Moves the crowd anchor and keeps the stickmans' states in step with move. Each FixedUpdate runs
 * SetPoition, which pushes the transform forward and sideways. It then runs SetRotation, which
 * starts v3 at that new position and drifts it by the crowd spread, and then CheckMove, before the
 * transform is set to v3. minX, maxX, minZ and maxZ are recomputed only inside SetRotation, so
 * SetPoition reads the spread left from the previous step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class PlayerScript : MonoBehaviour
{
	private void Awake()
	{
		this.ResetValues();
		PlayerScript.scr = this;
		this.tr = base.transform;
		this.stickmans = new List<StickmanScript>(base.GetComponentsInChildren<StickmanScript>());
	}

	public void ResetValues()
	{
		this.move = false;
		this.v3 = Vector3.zero;
		this.minX = 0f;
		this.maxX = 0f;
		this.minZ = 0f;
		this.maxZ = 0f;
		this.speedNow = 0f;
	}

	private void LateUpdate()
	{
		if (Input.GetMouseButtonDown(2))
		{
			// Each press of the middle mouse button adds 999 to the saved "Punganew" value.
			int @int = PlayerPrefs.GetInt("Punganew");
			PlayerPrefs.SetInt("Punganew", @int + 999);
		}
	}

	private void FixedUpdate()
	{
		this.SetPoition();
		this.SetRotation();
		this.CheckMove();
		if (this.move)
		{
			this.GetStickmanDistance();
		}
		this.tr.position = this.v3;
	}

	/// <summary>
	/// With two or more stickmans, v3 is pulled toward a point 0.1 left in x. Each pair adds a step
	/// of its z gap divided by GetMaxRand, so big crowds drift further.
	/// </summary>
	private void SetRotation()
	{
		this.v3 = this.tr.position;
		// A lone stickman leaves v3 at the current position.
		if (this.stickmans.Count == 1)
		{
			return;
		}
		this.GetStickmanPoitionsX();
		this.GetStickmanPoitionsZ();
		// Stickmans that all share one spot act as one, as a single stickman does.
		if (this.GetMaxRand() == 0f)
		{
			return;
		}
		Debug.DrawRay(new Vector3(this.minX, 1f, 0f), Vector3.up, Color.white);
		Debug.DrawRay(new Vector3(this.maxX, 1f, 0f), Vector3.up, Color.white);
		Debug.DrawRay(new Vector3(0f, 1f, this.minZ), Vector3.up, Color.white);
		Debug.DrawRay(new Vector3(0f, 1f, this.maxZ), Vector3.up, Color.white);
		Vector3 vector = this.tr.position;
		vector.x = (this.tr.position - new Vector3(0.1f, 0f, 0f)).x;
		// Pairs run over every ordered i and j, including i == j, where the zero gap moves
		// nothing. Vector3.Lerp clamps its weight to 1, so with GetMaxRand at 3 a z gap of 3 or
		// more puts v3 right on the target.
		for (int i = 0; i < this.stickmans.Count; i++)
		{
			for (int j = 0; j < this.stickmans.Count; j++)
			{
				Vector3 position = this.stickmans[i].transform.position;
				Vector3 position2 = this.stickmans[j].transform.position;
				position.x = 0f;
				position2.x = 0f;
				position.y = 0f;
				position2.y = 0f;
				Debug.DrawRay(position, position - position2, Color.red);
				float magnitude = (position - position2).magnitude;
				this.v3 = Vector3.Lerp(this.v3, vector, magnitude / this.GetMaxRand());
			}
		}
	}

	private void SetPoition()
	{
		if (!this.move)
		{
			// Without input, speed loses 10% per fixed step and the position is left as it is.
			this.speedNow *= 0.9f;
			return;
		}
		// Speed grows by C.playerSpeedUp per second while it is at or below C.playerSpeed, so it
		// can end one step above that cap.
		if (this.speedNow <= C.playerSpeed)
		{
			this.speedNow += C.playerSpeedUp * Time.fixedDeltaTime;
		}
		// Unity's == null is true for destroyed objects, so this drops stickmans destroyed since
		// the last step.
		this.stickmans.RemoveAll((StickmanScript x) => x == null);
		Vector3 position = this.tr.position;
		position += Vector3.forward * this.speedNow;
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so x moves toward a random
		// point within the map limits by ten times that step.
		position.x = Mathf.Lerp(position.x, UnityEngine.Random.Range(C.mapLimitMinusX, C.mapLimitX), Time.deltaTime * 10f);
		position.z = Mathf.Clamp(position.z, 0f, 1E+09f);
		// With the max bound given first, a spread at or below C.minPlayerDistX gives 1 and pulls
		// x fully to 0, while a spread at or above C.maxPlayerDistX gives 0 and leaves x as it is.
		float b = Mathf.InverseLerp(C.maxPlayerDistX, C.minPlayerDistX, this.GetStickmanDistance());
		position.x = Mathf.Lerp(position.x, 0f, b);
		this.tr.position = position;
	}

	private void GetStickmanPoitionsX()
	{
		if (this.stickmans.Count == 0)
		{
			return;
		}
		this.minX = this.stickmans[0].transform.position.x;
		this.maxX = this.minX;
		for (int i = 1; i < this.stickmans.Count; i++)
		{
			float x = this.stickmans[i].transform.position.x;
			if (x < this.minX)
			{
				this.minX = x;
			}
			if (x > this.maxX)
			{
				this.maxX = x;
			}
		}
	}

	private void GetStickmanPoitionsZ()
	{
		if (this.stickmans.Count == 0)
		{
			return;
		}
		this.minZ = this.stickmans[0].transform.position.z;
		this.maxZ = this.minZ;
		for (int i = 1; i < this.stickmans.Count; i++)
		{
			float z = this.stickmans[i].transform.position.z;
			if (z < this.minZ)
			{
				this.minZ = z;
			}
			if (z > this.maxZ)
			{
				this.maxZ = z;
			}
		}
	}

	public float GetStickmanDistance()
	{
		float f = this.maxX - this.minX;
		float num = Mathf.Abs(f);
		return num;
	}

	public float GetStickmanCenter()
	{
		return (this.maxZ - this.minZ) / 2f + this.minZ;
	}

	private float GetMaxRand()
	{
		// A vector with a single nonzero component has that component's absolute size, so this is
		// the mean of the z and x spans: spans of 4 and 2 give 3.
		float magnitude = new Vector3(this.maxZ - this.minZ, 0f, 0f).magnitude;
		float magnitude2 = new Vector3(this.maxX - this.minX, 0f, 0f).magnitude;
		return Mathf.Lerp(magnitude, magnitude2, 0.5f);
	}

	private void SetSpeed()
	{
	}

	private void GetInput()
	{
	}

	/// <summary>
	/// Knocks a member away: an impulse of (side, up, forward) and a spin about y.
	/// </summary>
	public void AddForceMemeber(PELRIRIA.CrowdMember member, float up, float side, float forward, float spin)
	{
		Rigidbody component = member.GetComponent<Rigidbody>();
		component.AddForce(new Vector3(side, up, forward), ForceMode.Impulse);
		component.angularVelocity = new Vector3(0f, spin, 0f);
	}

	private void CheckMove()
	{
		if (this.move)
		{
			for (int i = 0; i <= this.stickmans.Count - 1; i++)
			{
				this.stickmans[i].porKlon = 1f;
				this.stickmans[i].state = StickmanScript.State.Run;
			}
		}
		else
		{
			for (int j = 0; j <= this.stickmans.Count - 1; j++)
			{
				this.stickmans[j].porKlon = 0f;
				this.stickmans[j].state = StickmanScript.State.Idle;
			}
		}
	}

	public static PlayerScript scr;

	[HideInInspector]
	public Transform tr;

	private float distX;

	public List<StickmanScript> stickmans;

	[HideInInspector]
	public bool move;

	private Vector3 v3;

	[HideInInspector]
	public float minX;

	[HideInInspector]
	public float maxX;

	[HideInInspector]
	public float minZ;

	[HideInInspector]
	public float maxZ;

	private float speedNow;

	public GroupScript cg;

	public GameObject skin;

	/// <summary>
	/// Run speed of the crowd; members move by (f - 10) per second.
	/// </summary>
	public float f;

	public GroupScript ssm => this.cg;
}
