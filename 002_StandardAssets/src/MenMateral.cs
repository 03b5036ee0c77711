/*
 * Holds a public material array and a private current array, with no methods.
 */
using UnityEngine;

public class MenMateral : MonoBehaviour
{
    public Material[] mats;

    private Material[] matsNow;
}
