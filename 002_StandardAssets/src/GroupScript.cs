/*
 * Tracks a group's members. Start strips the StickmanScript components from all children but keeps
 * the child objects, RemoveMemeber drops one stickman from listAll, and ReduceCountButDontRemove
 * lowers only the gpNo counter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GroupScript : MonoBehaviour
{
	private void Start()
	{
		this.stickmans = base.GetComponentsInChildren<StickmanScript>();
		for (int i = this.stickmans.Length - 1; i >= 0; i--)
		{
			this.stickmans[i].enabled = false;
			UnityEngine.Object.Destroy(this.stickmans[i]);
		}
	}

	public void RemoveMemeber(StickmanScript s)
	{
		this.listAll.Remove(s);
	}

	/// <summary>
	/// Counts one member down but leaves it in listAll.
	/// </summary>
	public void ReduceCountButDontRemove(PELRIRIA.CrowdMember member)
	{
		this.gpNo--;
	}

	[HideInInspector]
	public StickmanScript[] stickmans;

	public float fMax;

	public List<StickmanScript> listAll = new List<StickmanScript>();

	public int NumberOfTriggers;

	public int gpNo;
}
