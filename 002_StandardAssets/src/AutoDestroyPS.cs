/*
 * Declares a MonoBehaviour with one private float, timeLeft, and no methods.
 */
using UnityEngine;

public class AutoDestroyPS : MonoBehaviour
{
	private float timeLeft;
}
