/*
 * Holds Inspector-assigned references and colors for one skin button: a level object and a watch
 * object with their texts, background and outline images, and color pairs per selection and lock
 * state.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinButton : MonoBehaviour {
    public string skinName;
    [Space]
    public GameObject objLvl;
    public GameObject objWatch;
    [Space]
    public Text txtLvl;
    public Text txtWatch;
    [Space]
    public Image imgOut;
    public Image imgBack;
    [Space]
    public Color colBackSelected;
    public Color colOutSelected;
    [Space]
    public Color colBackLocked;
    public Color colOutLocked;
    [Space]
    public Color colBackUnlockedSelectable;
    public Color colOutUnlockedSelectable;
    [Space]
    public Color colBackLockedSelectable;
    public Color colOutLockedSelectable;
    [Space]
    public Color colBackLockedSelected;
    public Color colOutLockedSelected;
    [Space]
    public Image imgIconLocked;
    public Image imgIconUnlocked;
    [Space]
    public Color colIconLocked;
    public Color colIconLockedSelectable;
    private void Start() {
    }
}
