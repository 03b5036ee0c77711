/*
 * Keeps the last awakened instance in static scr. SpecificUnlock, either at once or after a delay,
 * records a skin name in GetData.db, flags it as pending with checkSkin, shows the end panel and
 * sends an event. Claim then clears the flag and stores the skin as owned in PlayerPrefs. It also
 * reapplies the player's skin and plays vibration and confetti according to the effect and music
 * settings. Last, it spawns a coin burst under trCoin and destroys the shop panel 4 seconds later.
 */
using System.Collections;
using MoreMountains.NiceVibrations;
using PELRIRIA;
using UnityEngine;

public class ShopData : MonoBehaviour
{
	public static ShopData scr;

	public ShowScript showEndPanel;

	public GameObject buttonGetIt;

	public GameObject buttonLoseIt;

	public ParticleSystem confetti;

	public Transform trCoin;

	public GameObject claim;

	public GameObject claimNoThanks;

	private void Awake()
	{
		scr = this;
	}

	public void SpecificUnlock(string s)
	{
		GetData.db.lastSkinName = s;
		GetData.db.checkSkin = true;
		showEndPanel.ShowUp(s);
		GameManager.CustomEvent(s);
	}

	public void SpecificUnlock(string s, float t)
	{
		// StartCoroutine needs an active object, so while this one is inactive the unlock is
		// dropped, not queued.
		if (this != null && gameObject.activeInHierarchy)
		{
			StartCoroutine(UnlockDelay(s, t));
		}
	}

	private IEnumerator UnlockDelay(string s, float t)
	{
		yield return new WaitForSeconds(t);
		GetData.db.lastSkinName = s;
		GetData.db.checkSkin = true;
		showEndPanel.ShowUp(s);
		GameManager.CustomEvent(s);
	}

	public void Claim()
	{
		if (GetData.db.effect)
		{
			Vibe.Play();
		}
		if (GetData.db.music)
		{
			confetti.Play();
		}
		GetData.db.checkSkin = false;
		// The key is "skin" plus lastSkinName, so Claim uses whatever name the last SpecificUnlock
		// stored.
		PlayerPrefs.SetInt("skin" + GetData.db.lastSkinName, 1);
		GameManager.CustomEvent("Claim");
		PlayerScript.scr.GetComponent<SkinSelector>().SkinSelect();
		PlayerScript.scr.GetComponent<SkinSelector>().Ren();
		ParticleSystem coinPrefab;
		if (!GetData.db.music)
		{
			coinPrefab = Resources.Load<ParticleSystem>("CoinParticleSound");
		}
		else
		{
			coinPrefab = Resources.Load<ParticleSystem>("CoinParticleSound");
		}
		Vector3 localPosition = PathFinishScript.scr.panelShop.tr.localPosition;
		// This writes the position onto the loaded prefab itself; the instance's own local
		// position is set to zero further down.
		localPosition = (coinPrefab.transform.localPosition = new Vector3(localPosition.x, localPosition.y - 3f, localPosition.z));
		ParticleSystem coinParticle = Instantiate(coinPrefab, trCoin);
		// Only this burst plays the sound, and only with music on.
		if (GetData.db.music)
		{
			coinParticle.gameObject.AddComponent<SoundParticleSFX>();
		}
		ParticleSystem.MainModule main = coinParticle.main;
		main.scalingMode = ParticleSystemScalingMode.Shape;
		coinParticle.transform.localPosition = new Vector3(0f, 0f, 0f);
		coinParticle.transform.rotation = PathFinishScript.scr.panelShop.transform.rotation;
		LeanTween.delayedCall(4f, () => Destroy(PathFinishScript.scr.panelShop.gameObject));
	}
}
