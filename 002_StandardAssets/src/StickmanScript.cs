/*
 * A crowd stickman that, while alive, drifts along local z by player.f minus 10 per second and
 * dies on reaching the player. Init resets it to a fixed pose, lifts it far above and tweens it
 * back down after a delay. On touching another stickman it either parents that one to itself, if
 * that one is alive, or dies. Dying removes it from its GroupScript, switches CrowdMember
 * components and throws it through PlayerScript.AddForceMemeber. Fusion moves every stickman of
 * the player toward its parent's origin, with either a curved straight tween or a randomly
 * mirrored spline arc.
 */
using System.Collections.Generic;
using PELRIRIA;
using UnityEngine;

public class StickmanScript : MonoBehaviour
{
	[HideInInspector]
	public PlayerScript player;

	[HideInInspector]
	public Transform tr;

	[HideInInspector]
	public Animator anim;

	public GameObject objSkin;

	/// <summary>
	/// The GroupScript on the player's cg; it is cached in Start and fetched again in Init.
	/// </summary>
	private GroupScript myGroup;

	/// <summary>
	/// Seconds Init waits before the drop-in tween starts.
	/// </summary>
	private float f = 3f;

	private float fReach;

	[HideInInspector]
	public bool alive;

	public IconEffect iconEffect;

	/// <summary>
	/// Pose captured in Awake; SetStartValues later overwrites it with (0, 0.65, 0) and no
	/// rotation.
	/// </summary>
	private Vector3 startPos;

	private Quaternion startRot;

	public enum State
	{
		Idle,
		Run
	}

	[HideInInspector]
	public State state;

	/// <summary>
	/// Run weight: 1 while the crowd moves, 0 when it stands.
	/// </summary>
	[HideInInspector]
	public float porKlon;

	public List<EnemyScript> enemyTable;

	private void Awake()
	{
		tr = GetComponent<Transform>();
		anim = GetComponentInChildren<Animator>();
		startPos = tr.localPosition;
		startRot = tr.localRotation;
		// Catch radius: a member closer than this to the player in XY is knocked away.
		fReach = 0.44f;
	}

	private void Start()
	{
		player = PlayerScript.scr;
		myGroup = player.cg.GetComponent<GroupScript>();
	}

	private void Update()
	{
		if (alive)
		{
			CheckPlayerDistance();
			// Example: player.f = 12 moves it 2 units per second along +z; below 10 it moves back.
			tr.localPosition += new Vector3(0f, 0f, (player.f - 10f) * Time.deltaTime);
		}
	}

	public void Init()
	{
		// This runs first, so the fixed start pose replaces the Awake pose before it is applied.
		SetStartValues();
		tr.localPosition = startPos;
		tr.localRotation = startRot;
		myGroup = player.cg.GetComponent<GroupScript>();
		anim.SetBool("FE", false);
		alive = true;
		// Example: with fMax = 5 it appears at y 105.65 and, after f seconds, drops back to 0.65
		// over 0.55 seconds.
		tr.localPosition = new Vector3(tr.localPosition.x, tr.localPosition.y + (myGroup.fMax + 100f), tr.localPosition.z);
		Vector3 localPosition = tr.localPosition;
		localPosition.y -= myGroup.fMax + 100f;
		LeanTween.moveLocalY(gameObject, localPosition.y, 0.55f).setDelay(f);
	}

	private void CheckPlayerDistance()
	{
		// The Vector2 conversion drops z, so depth is ignored: (0, 0.3, 5) against (0, 0, 0) gives
		// 0.3, which kills it.
		Vector2 ownPosition = tr.position;
		Vector2 playerPosition = player.tr.position;
		float distance = Vector2.Distance(ownPosition, playerPosition);
		if (distance < fReach)
		{
			Die();
		}
	}

	private void Die()
	{
		alive = false;
		GameManager.CustomEvent("Death");
		// Stops a running drop-in or fusion tween before the body is thrown.
		LeanTween.cancel(gameObject);
		myGroup.RemoveMemeber(this);
		player.cg.GetComponent<CrowdMember>().enabled = true;
		CrowdMember component = GetComponent<CrowdMember>();
		component.enabled = false;
		component.cs.ssm.ReduceCountButDontRemove(component);
		// With its BoxCollider off, the falling body starts no further trigger contacts.
		tr.GetComponent<BoxCollider>().enabled = false;
		tr.localPosition = new Vector3(tr.localPosition.x, tr.localPosition.y + 0.1f, tr.localPosition.z);
		tr.rotation = Quaternion.Euler(0f, 90f, 0f);
		// Random values from 3–6 and −8–8 give each death a different throw.
		PlayerScript.scr.AddForceMemeber(GetComponent<CrowdMember>(), Random.Range(3f, 6f), Random.Range(-8f, 8f), 10f, 10f);
	}

	public static void Fusion()
	{
		// Calls MoveFusion on each entry of PlayerScript.scr.stickmans, in list order.
		for (int i = 0; i < PlayerScript.scr.stickmans.Count; i++)
		{
			PlayerScript.scr.stickmans[i].MoveFusion();
		}
	}

	public Vector3 GetPosition()
	{
		return tr.position;
	}

	public void Collect(StickmanScript collect)
	{
		// Clears alive on this stickman, not on the collected one, which stops this one's drift
		// and distance check.
		alive = false;
		collect.transform.parent = transform;
		collect.transform.localPosition = new Vector3(0f, 0f, 0f);
		collect.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		Transform collectTransform = collect.transform;
		// After the reparent and rotate steps below, the collected one sits at local origin with
		// zero local rotation.
		collectTransform.localRotation *= Quaternion.Euler(0f, 90f, 0f);
		Vector3 localPosition = collect.transform.localPosition;
		collect.transform.parent = transform;
		collect.transform.localPosition = localPosition;
		collect.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		// The collected one leaves the group's listAll; if it is not listed, this is skipped.
		if (myGroup.listAll.Contains(collect))
		{
			myGroup.listAll.Remove(collect);
		}
		LeanTween.cancel(collect.gameObject);
		// The collected one then settles to zero rotation after 0.25 s and slides to local z 0.75
		// over 0.6 s, starting at 0.3 s.
		LeanTween.rotateLocal(collect.gameObject, new Vector3(0f, 0f, 0f), 0.1f).setDelay(0.25f);
		LeanTween.moveLocalZ(collect.gameObject, 0.75f, 0.6f).setEase(LeanTweenType.easeInQuint).setDelay(0.3f);
	}

	private void OnTriggerEnter(Collider other)
	{
		// Only colliders that carry a StickmanScript count: an alive one is collected, while a
		// dead one kills this stickman.
		StickmanScript component = other.GetComponent<StickmanScript>();
		if (component != null)
		{
			if (component.alive)
			{
				Collect(component);
			}
			else
			{
				Die();
			}
		}
	}

	private void SetStartValues()
	{
		startPos = new Vector3(0f, 0.65f, 0f);
		startRot = Quaternion.Euler(0f, 0f, 0f);
	}

	public void ResetValues()
	{
		LeanTween.cancel(gameObject);
		// This restores startPos before SetStartValues runs, so a reset before any Init uses the
		// Awake pose and later resets use the fixed pose.
		tr.localPosition = startPos;
		tr.localRotation = startRot;
		SetStartValues();
	}

	public void MoveFusion()
	{
		// Zeroing the local pose for a moment reads the parent's origin in world space as
		// targetPosition; the real pose is restored right after.
		Vector3 localPosition = tr.localPosition;
		Quaternion localRotation = tr.localRotation;
		tr.localPosition = new Vector3(0f, 0f, 0f);
		tr.localRotation = Quaternion.Euler(0f, 0f, 0f);
		Vector3 targetPosition = tr.position;
		Vector3 localEulerAngles = PlayerScript.scr.skin.transform.localEulerAngles;
		tr.localPosition = localPosition;
		tr.localRotation = localRotation;
		// Each offset is 75% of the gap from this stickman to the target; e.g. 2 units away in x
		// gives offsetX 1.5.
		float offsetX = (targetPosition.x - tr.position.x) * 0.75f;
		float offsetZ = (targetPosition.z - tr.position.z) * 0.75f;
		LTSpline spline;
		// Random.Range(0, 2) returns 0 or 1, a coin flip that decides which side of the target the
		// arc uses.
		if (Random.Range(0, 2) == 1)
		{
			// When cg.gpNo is above 0, a straight move shaped by a curve replaces the arc.
			if (PlayerScript.scr.cg.gpNo > 0)
			{
				LeanTween.cancel(gameObject);
				LTDescr moveTween = LeanTween.move(gameObject, new Vector3(targetPosition.x, targetPosition.y, targetPosition.z), 0.5f);
				// The curve reshapes tween progress; its last key has value 0.5.
				AnimationCurve curve = new AnimationCurve(new Keyframe[2]
				{
					new Keyframe(0f, 0f, 0f, 3f),
					new Keyframe(1f, 0.5f, 1f, 1f)
				});
				moveTween.setCurve(curve);
				Vector3 rotationDelta = PlayerScript.scr.skin.transform.localEulerAngles - localEulerAngles;
				// Wraps z into −180..180: 350 becomes −10, and −200 becomes 160 (C# % keeps the
				// sign).
				rotationDelta = new Vector3(rotationDelta.x, rotationDelta.y, rotationDelta.z % 360f);
				if (rotationDelta.z > 180f)
				{
					rotationDelta = new Vector3(rotationDelta.x, rotationDelta.y, rotationDelta.z - 360f);
				}
				if (rotationDelta.z < -180f)
				{
					rotationDelta = new Vector3(rotationDelta.x, rotationDelta.y, rotationDelta.z + 360f);
				}
				// Turns about z by three quarters of the wrapped difference over 0.5 s.
				LeanTween.rotate(gameObject, new Vector3(0f, 0f, transform.localEulerAngles.z - rotationDelta.z * 0.75f), 0.5f);
			}
			else
			{
				if (LeanTween.isTweening(gameObject))
				{
					LeanTween.cancel(gameObject);
				}
				// With no group triggers the arc here starts on the + offset side; the other coin
				// value uses the − side for the same case.
				if (myGroup.NumberOfTriggers == 0)
				{
					// The spline runs 1.325 above the target at the offset points and ends 0.65
					// above it, 0.1 to one side in x.
					spline = new LTSpline(new Vector3[3]
					{
						new Vector3(targetPosition.x + offsetX, targetPosition.y + 1.325f, targetPosition.z + offsetZ),
						new Vector3(targetPosition.x + offsetX / 2f, targetPosition.y + 1.325f, targetPosition.z + offsetZ / 2f),
						new Vector3(targetPosition.x + 0.1f, targetPosition.y + 0.65f, targetPosition.z)
					});
					LeanTween.move(gameObject, spline, 0.35f).setEase(LeanTweenType.easeOutQuad);
				}
				else
				{
					// This is the mirror arc on the − side, and its end is also shifted by −2 ×
					// offsetZ in z.
					spline = new LTSpline(new Vector3[3]
					{
						new Vector3(targetPosition.x - offsetX, targetPosition.y + 1.325f, targetPosition.z - offsetZ),
						new Vector3(targetPosition.x - offsetX / 2f, targetPosition.y + 1.325f, targetPosition.z - offsetZ / 2f),
						new Vector3(targetPosition.x - 0.1f, targetPosition.y + 0.65f, targetPosition.z - offsetZ * 2f)
					});
					LeanTween.move(gameObject, spline, 0.35f).setEase(LeanTweenType.easeOutQuad);
				}
				if (PlayerScript.scr.cg.gpNo > 0)
				{
					LeanTween.rotate(gameObject, new Vector3(0f, 0f, 0f), 0.35f);
					LeanTween.rotateY(gameObject, 0f, 0.35f);
				}
			}
			return;
		}
		// A coin value of 0 runs the same curved straight move as above.
		if (PlayerScript.scr.cg.gpNo > 0)
		{
			LeanTween.cancel(gameObject);
			LTDescr moveTween = LeanTween.move(gameObject, new Vector3(targetPosition.x, targetPosition.y, targetPosition.z), 0.5f);
			AnimationCurve curve = new AnimationCurve(new Keyframe[2]
			{
				new Keyframe(0f, 0f, 0f, 3f),
				new Keyframe(1f, 0.5f, 1f, 1f)
			});
			moveTween.setCurve(curve);
			Vector3 rotationDelta = PlayerScript.scr.skin.transform.localEulerAngles - localEulerAngles;
			rotationDelta = new Vector3(rotationDelta.x, rotationDelta.y, rotationDelta.z % 360f);
			if (rotationDelta.z > 180f)
			{
				rotationDelta = new Vector3(rotationDelta.x, rotationDelta.y, rotationDelta.z - 360f);
			}
			if (rotationDelta.z < -180f)
			{
				rotationDelta = new Vector3(rotationDelta.x, rotationDelta.y, rotationDelta.z + 360f);
			}
			LeanTween.rotate(gameObject, new Vector3(0f, 0f, transform.localEulerAngles.z - rotationDelta.z * 0.75f), 0.5f);
			return;
		}
		if (LeanTween.isTweening(gameObject))
		{
			LeanTween.cancel(gameObject);
		}
		// These are the same two arcs as for the other coin value, with the trigger cases swapped.
		if (myGroup.NumberOfTriggers == 0)
		{
			spline = new LTSpline(new Vector3[3]
			{
				new Vector3(targetPosition.x - offsetX, targetPosition.y + 1.325f, targetPosition.z - offsetZ),
				new Vector3(targetPosition.x - offsetX / 2f, targetPosition.y + 1.325f, targetPosition.z - offsetZ / 2f),
				new Vector3(targetPosition.x - 0.1f, targetPosition.y + 0.65f, targetPosition.z - offsetZ * 2f)
			});
			LeanTween.move(gameObject, spline, 0.35f).setEase(LeanTweenType.easeOutQuad);
		}
		else
		{
			spline = new LTSpline(new Vector3[3]
			{
				new Vector3(targetPosition.x + offsetX, targetPosition.y + 1.325f, targetPosition.z + offsetZ),
				new Vector3(targetPosition.x + offsetX / 2f, targetPosition.y + 1.325f, targetPosition.z + offsetZ / 2f),
				new Vector3(targetPosition.x + 0.1f, targetPosition.y + 0.65f, targetPosition.z)
			});
			LeanTween.move(gameObject, spline, 0.35f).setEase(LeanTweenType.easeOutQuad);
		}
		if (PlayerScript.scr.cg.gpNo > 0)
		{
			LeanTween.rotate(gameObject, new Vector3(0f, 0f, 0f), 0.35f);
			LeanTween.rotateY(gameObject, 0f, 0.35f);
		}
	}
}
