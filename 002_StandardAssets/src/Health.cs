using UnityEngine;

/// <summary>
/// Marks the health object that GameManager finds and keeps.
/// </summary>
public class Health : MonoBehaviour
{
}
