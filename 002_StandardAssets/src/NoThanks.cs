/*
 * Each enable arms a timer; after time seconds it shows activ and hides its own object. With activ
 * unset nothing fires and t keeps growing.
 */
using UnityEngine;

public class NoThanks : MonoBehaviour
{
	private bool b;

	private float t;

	public float time = 1f;

	public GameObject activ;

	private void OnEnable()
	{
		b = true;
	}

	private void Update()
	{
		if (b)
		{
			t += Time.deltaTime;
			if (!(t > time))
			{
				return;
			}
			if (activ != null)
			{
				if (!activ.activeInHierarchy)
				{
					activ.SetActive(true);
				}
				gameObject.SetActive(false);
				t = 0f;
				b = false;
			}
		}
		else
		{
			t = 0f;
		}
	}
}
