/*
 * Shows a random icon that fades out over about one second and then either stays or hides. Start
 * calls SetSpeech only in the editor, and elsewhere an icon already at alpha 0 skips the rest of
 * Update.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class IconEffect : MonoBehaviour
{
	private void Start()
	{
		if (Application.isEditor)
		{
			this.SetSpeech();
		}
	}

	public void SetSpeech()
	{
		if (this.icon != null)
		{
			Sprite sprite = this.spr[UnityEngine.Random.Range(0, this.spr.Length)];
			if (sprite != null)
			{
				this.icon.sprite = sprite;
				this.cg.alpha = 1f;
				this.fadeBack = true;
				this.f = 0f;
			}
		}
	}

	private void Update()
	{
		if (!Application.isEditor && this.cg.alpha == 0f)
		{
			this.cg.alpha = 0f;
			return;
		}
		base.transform.up = Vector3.up * -1f;
		if (this.fadeBack)
		{
			this.SetFade();
		}
	}

	private void SetFade()
	{
		this.f += 1f * Time.deltaTime;
		this.cg.alpha = Mathf.Lerp(1f, 0f, this.f);
		if (this.cg.alpha <= 0.08f)
		{
			// Range(0, 100) gives 0 to 99, so with more than 12 stickmans the icon comes back to
			// full alpha 11 times in 100; with 12 or fewer it always comes back.
			if ((PlayerScript.scr.stickmans.Count > 12 && UnityEngine.Random.Range(0, 100) <= 10) || PlayerScript.scr.stickmans.Count <= 12)
			{
				this.cg.alpha = 1f;
				this.fadeBack = false;
				this.f = 0f;
				return;
			}
			this.cg.alpha = 0f;
			this.fadeBack = false;
			this.f = 0f;
		}
	}

	public GameObject objSpeech;

	public Sprite[] spr;

	public Image icon;

	public CanvasGroup cg;

	private bool fadeBack;

	private float f;
}
