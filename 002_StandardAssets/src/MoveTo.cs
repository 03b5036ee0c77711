/*
 * Moves its object from its starting local position to b after Move is called.
 */
using UnityEngine;

public class MoveTo : MonoBehaviour
{
	private void Start()
	{
		this.tr = base.transform;
		this.a = this.tr.localPosition;
	}

	private void Update()
	{
		if (this.move)
		{
            this.t += Time.deltaTime;
			// Because t is scaled by 3, the object reaches b after about a third of a second. Lerp
			// clamps, so it then rests at b until t reaches 1, when scale resets to one and t
			// clears for the next move.
			this.tr.localPosition = Vector3.Lerp(this.a, this.b, this.t * 3);

			if (this.t >= 1)
			{
                this.tr.localScale = new Vector3(1,1,1);
				this.move = false;
                this.t = 0;
			}
		}
	}

	public void Move()
	{
		this.move = true;
	}

	private Transform tr;

	private Vector3 a;

	public Vector3 b;

	private bool move;

	private float t;
}
