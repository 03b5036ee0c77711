/*
 * On start, hides its object when claim is set, otherwise shows it.
 */
using UnityEngine;

public class CheckClaim : MonoBehaviour
{
	public bool claim;

	private void Start()
	{
		if (claim)
		{
			gameObject.SetActive(false);
		}
		else
		{
			gameObject.SetActive(true);
		}
	}
}
