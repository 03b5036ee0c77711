/*
 * Unity component for one side of a paired fight. Each instance points to an opposing EndFighter
 * and has a me flag, a HealthBar, float health and damage values, and particle systems for hits
 * and merges. Several public fields are hidden from the Inspector but remain readable and writable
 * by other scripts because they are public.
 */
using MoreMountains.NiceVibrations;
using UnityEngine;

public class EndFighter : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    private void CheckInput()
    {
    }

    private void CheckPunchTime()
    {
    }

    private void StartPunch()
    {
    }

    public void StartSlowmo()
    {
    }

    public void StopSlowmo()
    {
    }

    private void SetSlowmoTime()
    {
    }

    public void PunchEnemy()
    {
    }

    public void GetDamage()
    {
    }

    private void Die()
    {
    }

    private void Ragdoll()
    {
    }

    public void ResetValues()
    {
    }

    public void Merge()
    {
    }

    private Transform tr;

    [HideInInspector]
    public Animator anim;

    /// <summary>
    /// Two fighters can reference each other through this field, one as the other's enemy.
    /// </summary>
    public EndFighter enemy;

    public Transform cameraFocus;

    public bool me;

    [HideInInspector]
    public bool fight;

    public HealthBar healthBar;

    [HideInInspector]
    public bool canPunch;

    private float punchTime;

    private bool slowmo;

    [HideInInspector]
    public float health;

    [HideInInspector]
    public float damage;

    /// <summary>
    /// Integer counter that starts at zero.
    /// </summary>
    private int mergeCount;

    private Vector3 startScale;

    /// <summary>
    /// Assigned in the Inspector, since the field is public and not hidden.
    /// </summary>
    public ParticleSystem psMerge;

    public ParticleSystem psHit;
}
