using UnityEngine;

public class SetTextController : MonoBehaviour
{
	private void Awake()
	{
		SetTextController.textController = this;
	}

	/// <summary>
	/// Shows the button of curState (0 is normalB, any other tapB) and hides the other.
	/// </summary>
	public void DeactivateButton()
	{
		this.normalB.SetActive(this.curState == 0);
		this.tapB.SetActive(this.curState != 0);
	}

	public static SetTextController textController;

	public int curState;

	public GameObject normalB;

	public GameObject tapB;
}
