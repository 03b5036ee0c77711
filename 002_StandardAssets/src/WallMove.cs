/*
 * Opens a wall by setting its Animator's "Trigger" bool and swapping every renderer's materials to
 * the pass material. ResetValues clears the bool and restores the materials.
 */
using UnityEngine;

public class WallMove : MonoBehaviour
{
    private void Start()
    {
        this.anim = base.GetComponent<Animator>();
        // Only the first renderer's materials are cached, and on reset every renderer receives
        // that same array.
        this.startMats = this.mr[0].materials;
        // passMats has one slot for each cached material, and every slot holds pass.
        this.passMats = new Material[this.startMats.Length];
        for (int i = 0; i < this.startMats.Length; i++)
        {
            this.passMats[i] = this.pass;
        }
    }

    public void ResetValues()
    {
        this.anim.SetBool("Trigger", false);
        for (int i = 0; i < this.mr.Length; i++)
        {
            this.mr[i].materials = this.startMats;
        }
    }

    public void Trigger()
    {
        this.anim.SetBool("Trigger", true);
        for (int i = 0; i < this.mr.Length; i++)
        {
            this.mr[i].materials = this.passMats;
        }
    }

    public MeshRenderer[] mr;

    public Material pass;

    private Animator anim;

    private Material[] startMats;

    private Material[] passMats;
}
