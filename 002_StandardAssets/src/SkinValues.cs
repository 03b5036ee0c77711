/*
 * SkinValue components carry a category, a name and an include flag; SkinValues groups an array of
 * them and keeps a static list of instances.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SkinValue : MonoBehaviour {
    public string skinCategory;
    public string skinName;
    public bool include;

    public void SetSkin() {
    }
}

public class SkinValues : MonoBehaviour {
    /// <summary>
    /// Static, so one list is shared by every SkinValues instance.
    /// </summary>
    public static List<SkinValues> values = new List<SkinValues>();
    public SkinValue[] skinValues;

    private void Awake() {
    }

    private void OnDestroy() {
    }

    public static void ChangeSkin() {
    }

    public void ChangeSkin_() {
    }

    public void ChangeSkin_(string skinName) {
    }
}
