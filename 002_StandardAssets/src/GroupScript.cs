using System;
using UnityEngine;

public class GroupScript : MonoBehaviour
{
	private void Start()
	{
		this.stickmans = base.GetComponentsInChildren<StickmanScript>();
		// Runs backwards and disables each StickmanScript before destroying it, so none of them
		// runs any more this frame.
		for (int i = this.stickmans.Length - 1; i >= 0; i--)
		{
			this.stickmans[i].enabled = false;
			UnityEngine.Object.Destroy(this.stickmans[i]);
		}
	}

	[HideInInspector]
	public StickmanScript[] stickmans;
}
