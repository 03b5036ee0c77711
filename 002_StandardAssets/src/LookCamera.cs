/*
 * Caches its own transform and holds a target transform; its Update is empty.
 */
using UnityEngine;

public class LookCamera : MonoBehaviour
{
	private void Start()
	{
		this.tr = base.transform;
	}

	private void Update()
	{
	}

	private Transform tr;

	public Transform targetPos;
}
