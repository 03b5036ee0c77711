/*
 * Records Time.time at Start in the public startTime field.
 */
using UnityEngine;

public class ObstacleScript : MonoBehaviour
{
	private void Start()
	{
		this.startTime = Time.time;
	}

	public float startTime;
}
