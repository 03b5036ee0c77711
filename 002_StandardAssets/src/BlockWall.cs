/*
 * Breaks a wall of rigidbody blocks apart when the player enters its trigger, and can rebuild it
 * later. Start caches the rigidbody and local position of every child under the first child.
 * Explode turns gravity on and pushes each block. ResetValues stops the blocks, puts them back in
 * their cached places with identity rotation, and removes the container's box collider. Start must
 * run before either other method, because both index the cached arrays.
 */
using System;
using UnityEngine;

public class BlockWall : MonoBehaviour
{
	private void Start()
	{
		Transform transform = base.gameObject.transform.GetChild(0);
		this.rbs = new Rigidbody[transform.childCount];
		this.pos = new Vector3[transform.childCount];
		for (int i = 0; i < this.rbs.Length; i++)
		{
			// Each child of the container needs a Rigidbody, or later loops fail on a null entry.
			this.rbs[i] = transform.GetChild(i).GetComponent<Rigidbody>();
			// Positions are cached by index so that ResetValues can return block i to its own
			// starting spot.
			this.pos[i] = this.rbs[i].transform.localPosition;
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			// Force direction runs from the wall root toward the player.
			this.Explode(other.transform);
		}
	}

	private void Explode(Transform other)
	{
		GameObject gameObject = base.gameObject.transform.GetChild(0).gameObject;
		BoxCollider boxCollider = gameObject.GetComponent<BoxCollider>();
		if (boxCollider == null)
		{
			boxCollider = gameObject.AddComponent<BoxCollider>();
		}
		// Making the container's collider a trigger stops it from blocking the player physically
		// while the blocks fly.
		boxCollider.isTrigger = true;
		for (int i = 0; i < this.rbs.Length; i++)
		{
			this.rbs[i].useGravity = true;
			Vector3 normalized = (other.position - base.gameObject.transform.position).normalized;
			// A force of 2000 to 3000 is applied at the player's position rather than at each
			// block's centre, so blocks also pick up spin.
			this.rbs[i].AddForceAtPosition(normalized * UnityEngine.Random.Range(2000f, 3000f), other.position, ForceMode.Force);
		}
	}

	public void ResetValues()
	{
		for (int i = 0; i < this.rbs.Length; i++)
		{
			this.rbs[i].velocity = Vector3.zero;
			this.rbs[i].angularVelocity = Vector3.zero;
			this.rbs[i].useGravity = false;
			this.rbs[i].transform.localPosition = this.pos[i];
			this.rbs[i].transform.localRotation = Quaternion.identity;
		}
		UnityEngine.Object.Destroy(base.gameObject.transform.GetChild(0).GetComponent<BoxCollider>());
	}

	private Rigidbody[] rbs;

	private Vector3[] pos;
}
