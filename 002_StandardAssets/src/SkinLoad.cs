/*
 * Resets percent to 1 and timedelta to 0 on each enable. The other fields, including the static
 * scr, are not assigned by this code.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinLoad : MonoBehaviour
{
    private void OnEnable()
    {
        this.percent = 1f;
        this.timedelta = 0f;
    }

    public Image ui;

    private Image image;

    public Image uiOutline;

    private Image imageOutline;

    private float currentPercent;

    private float startPercent;

    public Text t;

    public Text to;

    public static SkinLoad scr;

    public GameObject unlockedtext;

    public GameObject unlockinshop;

    private float previousPercent;

    private float percent;

    private bool animate;

    private float timedelta;

    private float percentfortext;

    private Vector3 temp;
}
