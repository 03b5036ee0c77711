/*
 * Describes one money or kick upgrade entry in the UI: its texts, integer cost, buy, max and ad
 * objects, and normal versus ad color sets, with a static list of instances for RefreshAll.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeScript : MonoBehaviour {
    public enum UpgradeType {
        Money,
        Kick
    }

    /// <summary>
    /// Static, so one list is shared by every UpgradeScript instance.
    /// </summary>
    public static List<UpgradeScript> upgrades = new List<UpgradeScript>();

    public UpgradeType type;
    public Text txtTitel;
    public Text txtLevel;
    public Text txtCosts;
    public int costs;
    public GameObject objBuy;
    public GameObject objMax;
    public GameObject objAd;
    public Image imgBack;
    public Image imgOut;
    /// <summary>
    /// Background and outline colors come in normal and ad pairs, matching imgBack and imgOut.
    /// </summary>
    public Color colBackNormal;
    public Color colBackAD;
    public Color colBackOutNormal;
    public Color colBackOutAD;

    private void Start() {
    }

    private void OnDestroy() {
    }

    public void Refresh(UpgradeType type) {
    }

    private void CheckCosts() {
    }

    private void Buy(UpgradeType type) {
    }

    public void Upgrade(UpgradeType type) {
    }

    public static void RefreshAll() {
    }
}
