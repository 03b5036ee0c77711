/*
 * Holds a static instance field, references to two EndFighter components, a Chimney and a public
 * once flag.
 */
using UnityEngine;

public class EndScript : MonoBehaviour
{
    private void Awake()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
    }

    public static EndScript scr;

    public EndFighter me;

    public EndFighter enemy;

    public Chimney chimneyRb;

    public bool once;
}
