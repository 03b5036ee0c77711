/*
 * While ragdoll is true, Update copies checkRbVel's velocity onto every child Rigidbody cached in
 * Start, so the parts move together. CheckVel turns this off once the z velocity passes C.maxVelz
 * and gives that velocity to the last cached body.
 */
using System.Collections.Generic;
using UnityEngine;

public class RagdollScript : MonoBehaviour
{
	private void Start()
	{
		this.rbs = base.GetComponentsInChildren<Rigidbody>();
	}

	public void Ragdoll(bool on)
	{
		this.ragdoll = on;
	}

	private void SetTag(GameObject o)
	{
		o.tag = "Enemy";
	}

	private void Update()
	{
		if (this.ragdoll)
		{
			this.Velocity(this.checkRbVel.velocity);
		}
	}

	private void CheckVel()
	{
		if (this.checkRbVel.velocity.z > C.maxVelz)
		{
			this.Ragdoll(false);
			this.rbs[this.rbs.Length - 1].velocity = this.checkRbVel.velocity;
		}
	}

	public void Velocity(Vector3 vel)
	{
		for (int i = 0; i < this.rbs.Length; i++)
		{
			this.rbs[i].velocity = vel;
		}
	}

	private Rigidbody[] rbs;

	public List<Rigidbody> ignore;

	public bool ragdoll;

	public Rigidbody checkRbVel;
}
