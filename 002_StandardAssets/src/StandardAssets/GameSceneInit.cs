/*
 * On scene start, finds each active BounceButtons whose Image sprite name ends in "_no_ads". It
 * sets that button active only when StaticData.noAds is true, then starts its bounce.
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets {
    public class GameSceneInit : MonoBehaviour {
        private void Start () {
            bool n = StaticData.noAds;
            BounceButtons [] b = GameObject.FindObjectsOfType<BounceButtons>();
            for (int i = 0; i < b.Length; i++) {
                if (b[i].GetComponent<Image>().sprite.name.EndsWith("_no_ads")) {
                    b[i].gameObject.SetActive(n);
                    b[i].StartBounce();
                }
            }


        }
    }
}
