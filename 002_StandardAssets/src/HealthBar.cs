/*
 * Drives a two-layer health bar. The main fill changes at once, while the red fill lags behind on
 * drops and drains at 0.1 per second in Update until it meets the main fill.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{
    public void SetFill(float f)
    {
        // Values below 0.01 snap to zero, so a nearly empty bar shows as empty.
        if (f < 0.01f)
        {
            f = 0f;
        }
        // On a drop from 0.8 to 0.5 the red layer stays at 0.8 and takes about 3 seconds to drain
        // down to 0.5.
        if (f < this.imgFill.fillAmount)
        {
            this.imgFill.fillAmount = f;
        }
        else if (f > this.imgFill.fillAmount)
        {
            this.imgFill.fillAmount = f;
            // When health rises, the red layer jumps up to match, so no trailing band stays
            // visible.
            this.FillRed();
        }
    }

    private void FillRed()
    {
        this.imgRedFill.fillAmount = this.imgFill.fillAmount;
    }

    private void Update()
    {
        if (this.imgFill.fillAmount < 0.01f)
        {
            this.imgFill.fillAmount = 0f;
        }
        if (this.imgRedFill.fillAmount > this.imgFill.fillAmount)
        {
            this.imgRedFill.fillAmount -= 0.1f * Time.deltaTime;
        }
    }

    public Image imgFill;

    public Image imgRedFill;
}
