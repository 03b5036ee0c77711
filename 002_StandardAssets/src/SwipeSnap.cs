/*
 * Snaps a horizontal map carousel to the nearest slot. Each frame, unless the carousel already
 * sits at goTo, CheckSnap finds the slot in pos whose x is closest to the transform's local x. It
 * makes that slot goTo, shrinks the previously selected button to 0.75 and makes the slot's map
 * current in MapScript. Move runs only while move is set; it retargets goTo to the selected button
 * and eases the carousel toward it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwipeSnap : MonoBehaviour
{
    private void Update()
    {
        this.CheckSnap();
        if (this.move)
        {
            this.Move();
        }
    }

    private void CheckSnap()
    {
        // num starts at 9.1 and is compared with the squared x distance, so vector records the
        // nearest slot within about 3.02 units.
        float num = 9.1f;
        if (this.tr.localPosition != this.goTo)
        {
            float num2 = float.MaxValue;
            Vector3 vector = default(Vector3);
            for (int i = 0; i < this.pos.Length; i++)
            {
                float num3 = Mathf.Pow(this.tr.localPosition.x - this.pos[i].x, 2f);
                if (num3 < num)
                {
                    num = num3;
                    vector = this.pos[i];
                }
                if (num3 < num2)
                {
                    num2 = num3;
                    this.goTo = this.pos[i];
                    if (MapButton.selectedMap == null || this.pos[i] != MapButton.selectedMap.transform.localPosition)
                    {
                        if (MapButton.selectedMap != null)
                        {
                            MapButton.selectedMap.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
                        }
                        // Slot index i in pos must line up with index i in MapScript.scr.map.
                        MapButton.selectedMap = MapScript.scr.map[i].button;
                        MapScript.currentMap = MapScript.scr.map[i];
                    }
                }
            }
            // This test uses the plain, unsquared distance. When goTo is more than 9.1 away, goTo
            // falls back to vector, which is zero if no slot came within range.
            if (Mathf.Abs(this.tr.localPosition.x - this.goTo.x) > 9.1f)
            {
                this.goTo = vector;
            }
        }
    }

    private void Move()
    {
        this.goTo = MapButton.selectedMap.transform.localPosition;
        // A lerp factor of 10 times deltaTime closes about a sixth of the remaining gap per frame
        // at 60 fps.
        this.tr.localPosition = Vector3.Lerp(this.tr.localPosition, this.goTo, Time.deltaTime * 10f);
    }

    public ScrollRect scroll;

    public Transform tr;

    public Vector3[] pos;

    private Vector3 goTo;

    private bool move;
}
