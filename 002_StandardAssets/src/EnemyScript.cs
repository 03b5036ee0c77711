/*
 * Unity component holding an Animator, a start position and two target positions, a triggered
 * flag, a skin GameObject and a StickmanScript target.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyScript : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    private void TriggerTarget()
    {
    }

    public void ResetValues()
    {
    }

    private void Move()
    {
    }

    private void CheckPlayerDistance()
    {
    }

    /// <summary>
    /// Declared to return a dictionary from StickmanScript to float, but this body returns null, so
    /// any caller has to handle a null result.
    /// </summary>
    private Dictionary<StickmanScript, float> GetClosestStickman()
    {
        return null;
    }

    private Animator anim;

    private Vector3 startPos;

    private bool triggered;

    private Transform tr;

    private Vector3 targetPos;

    private Vector3 normalTarget;

    public GameObject objSkin;

    private StickmanScript target;
}
