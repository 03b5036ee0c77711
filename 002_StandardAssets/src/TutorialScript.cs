/*
 * Shows one on-screen tutorial prompt on a fading canvas group and watches for the input that ends
 * it. Other code reaches the instance through the static scr and calls StartTutorial, which picks
 * the prompt and starts a fade-in. Each Update advances any running fade, then sets the text and
 * finger hint for the current tutorial. Only Tap is ended here: a mouse press fades the panel out
 * and sets shootDone.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TutorialScript : MonoBehaviour
{
    private void Awake()
    {
        // Static handle for other scripts; if several instances exist, the last one to wake is
        // kept.
        TutorialScript.scr = this;
        this.cg = base.GetComponent<CanvasGroup>();
    }

    private void OnEnable()
    {
        // Overwrites any inspector-assigned Animator with the one on objFinger, each time this
        // object is enabled.
        this.animFinger = this.objFinger.GetComponent<Animator>();
    }

    public void StartTutorial(TutorialScript.Tutorial tut)
    {
        this.currentTutorial = tut;
        this.StartFade(true);
    }

    private void ChangeText(string str)
    {
        this.txt.text = str;
    }

    private void StartFade(bool fadeIn)
    {
        this.fadeIn = fadeIn;
        this.fade = true;
    }

    /// <summary>
    /// Alpha moves by twice the frame time, so a full fade takes about half a second. Fading out
    /// stops at 0.01 or below without snapping to zero and leaves fadeIn true.
    /// </summary>
    private void Fade()
    {
        if (!this.fadeIn)
        {
            this.cg.alpha -= Time.deltaTime * 2f;
            if (this.cg.alpha <= 0.01f)
            {
                this.fadeIn = !this.fadeIn;
                this.fade = !this.fade;
                return;
            }
        }
        else
        {
            this.cg.alpha += Time.deltaTime * 2f;
            if (this.cg.alpha >= 0.99f)
            {
                this.cg.alpha = 1f;
                this.fade = false;
            }
        }
    }

    private void Update()
    {
        if (this.fade)
        {
            this.Fade();
        }
        switch (this.currentTutorial)
        {
            case TutorialScript.Tutorial.Tap:
                // The Contains check sets the prompt once instead of rewriting it every frame.
                if (!this.txt.text.Contains("TAP"))
                {
                    this.ChangeText("TAP\nTO INTERACT");
                }
                this.animFinger.enabled = false;
                this.objFinger.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
                if (Input.GetMouseButtonDown(0))
                {
                    this.StartFade(false);
                    this.currentTutorial = TutorialScript.Tutorial.None;
                    this.shootDone = true;
                    return;
                }
                break;
            case TutorialScript.Tutorial.Drag:
                if (!this.txt.text.Contains("DRAG"))
                {
                    this.ChangeText("DRAG YOUR\nFINGER TO MOVE");
                }
                this.animFinger.enabled = false;
                this.objFinger.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
                return;
            case TutorialScript.Tutorial.DragLR:
                // Runs only on the frame the text changes; later frames break and leave the
                // animation playing.
                if (!this.txt.text.Contains("LEFT"))
                {
                    this.ChangeText("MOVE LEFT AND RIGHT\nTO AVOID OBSTACLES");
                    this.animFinger.Play("Bouge");
                    this.animFinger.enabled = true;
                    return;
                }
                break;
            case TutorialScript.Tutorial.SwipeR:
            case TutorialScript.Tutorial.SwipeL:
                break;
            default:
                return;
        }
    }

    public static TutorialScript scr;

    public Text txt;

    public Animator animFinger;

    public GameObject objFinger;

    public TutorialScript.Tutorial currentTutorial;

    public bool shootDone;

    private bool fadeIn;

    private bool fade;

    private CanvasGroup cg;

    public enum Tutorial
    {
        None,
        Tap,
        Drag,
        DragLR,
        SwipeR,
        SwipeL
    }
}
