/*
 * Unity component with private links to an EndFighter, a StickmanScript and an Animator, a public
 * hip Transform, and public no-argument methods named after punches and slow motion.
 */
using MoreMountains.NiceVibrations;
using UnityEngine;

public class AnimHandler : MonoBehaviour
{
    public void OnEnable()
    {
    }

    public void ChangeSkin()
    {
    }

    public void Punch()
    {
    }

    public void Slow()
    {
    }

    public void SlowDone()
    {
    }

    public void PunchDone()
    {
    }

    private EndFighter fighter;

    private StickmanScript stickman;

    private Animator anim;

    public Transform hip;

    /// <summary>
    /// Plain bool flag that starts false.
    /// </summary>
    private bool onceOff;
}
