/*
 * Builds one button's look from inspector-chosen size, colour, icon, effects and text. Init stores
 * the owning ButtonScript and applies the base sprites. SetCorners then takes a DataBlock shape
 * and fills in colours, the icon, the shape on every layer, the label and the gloss effects, in
 * that order. The background, back, front and icon arrays are prepared scene objects whose
 * DataBlock or Image components are changed in place. The methods read the owner's rect and flags,
 * so SetCorners must come after Init(ButtonScript).
 */
using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets {
	[System.Serializable]
	public partial class Button {
		//------------------------------------------------------------------------------------
		// Public Variables:
		//------------------------------------------------------------------------------------
		public static Button scr;
		/// <summary>
		/// Owner whose rect supplies the size of every layer and label, and whose buttonOn, onIcon
		/// and scaling flags drive icon visibility and scale.
		/// </summary>
		public ButtonScript buttonScript;
		Transform buttonTransform;
		Transform scalingTransform;

		public UIButtonSize uiButtonSize;
		public UIColors uiColor;
		public UIVFX uiVFX;

		[Space]
		public bool iconOn;
		public UIIcon uiIcon;

		[Space]
		public bool transparentButton;
		public bool iconBack;

		[Space]
		public string text;

		[Space]
		public GameObject[] background;
		public GameObject[] back;
		public GameObject[] front;
		public GameObject[] icon;
		public GameObject[] icons;

		[Space]
		public Text buttonText;

		[Space]
		public vfxGloss[] vfxGloss;
		public vfxGlow[] vfxGlow;

		/// <summary>
		/// Shape kept from the last SetCorners call; SetDesign returns early while it is still
		/// null.
		/// </summary>
		DataBlock d;

		//------------------------------------------------------------------------------------
		// Methods:
		//------------------------------------------------------------------------------------
		public void Init (ButtonScript buttonScript) {
			this.buttonScript = buttonScript;
			Init ();
		}

		public void Init () {
			SetButtonDesign ();
		}

		/// <summary>
		/// Colours go first so that the gloss setup below can overwrite the first background
		/// layer's colours. The icon is only set for opaque buttons. Every layer is sized as a
		/// square of the owner's width, so a 200 by 80 rect gives 200 by 200 layers.
		/// </summary>
		public void SetCorners (DataBlock d) {
			//Sets shape to first part of the design:


			this.d = d;
			SetColors ();

			if (!transparentButton) {
				SetIcon ();
			}

			var icons = GetIcons (background);
			for (int i = 0; i < icons.Length; i++) {
				var item = icons[i];
				item.data = d;
				item.rectTrans.sizeDelta = new Vector2 (buttonScript.rect.sizeDelta.x, buttonScript.rect.sizeDelta.x);


				// Only the first background entry gets this setup, on its parent; SetColors skips
				// that entry for the same reason.
				if (uiVFX != UIVFX.Default && i == 0) {
					this.vfxGloss = new vfxGloss[] { item.transform.parent.gameObject.AddComponent<vfxGloss> () };
					var blurImage = item.transform.parent.GetChild (0).GetComponent<Image> ();
					blurImage.color = new Color (213f / 256f, 213f / 256f, 213f / 256f);

					this.vfxGloss[0].blurImage = blurImage;
					this.vfxGloss[0].shinyObj = item.transform.parent.GetChild (1).gameObject;

					var bgImage = item.transform.parent.GetComponent<Image> ();
					bgImage.color = new Color (238f / 256f, 238f / 256f, 238f / 256f);
				}
			}

			// Opaque buttons reshape the front layer; transparent ones reshape the icons array
			// when iconBack is set, otherwise the back array.
			var iconBg = transparentButton ?
				iconBack ? this.icons : back :
				front;

			for (int i = 0; i < iconBg.Length; i++) {
				var item = iconBg[i];

				var iconData = item.GetComponent<DataBlock> ();
				iconData.data = d;

				var iconRect = item.GetComponent<RectTransform> ();
				iconRect.sizeDelta = new Vector2 (buttonScript.rect.sizeDelta.x, buttonScript.rect.sizeDelta.x);
			}

			AdjustText ();
			SetVFX ();
		}

		/// <summary>
		/// Each background layer takes palette entry 0 and its parent's first child takes entry 1
		/// as the blur. Transparent buttons use fixed greys instead and also tint their icon
		/// backing with entry 0.
		/// </summary>
		void SetColors () {
			var colors = Resources.GetColors (uiColor);

			var icons = GetIcons (background);
			for (var i = 0; i < icons.Length; i++) {
				var item = icons[i];
				if (uiVFX != UIVFX.Default && i == 0) {
					continue;
				}
				var blur = item.transform.parent
				.GetChild (0).GetComponent<Image> ();
				if (transparentButton) {
					item.color = Resources.GetTransparentImageColor ();
					blur.color = new Color (213f / 256f, 213f / 256f, 213f / 256f);
				} else {
					item.color = colors[0];
					blur.color = colors[1];

				}
			}
			if (transparentButton) {
				var iconBg = iconBack ? this.icons : back;
				for (var i = 0; i < iconBg.Length; i++) {
					var item = iconBg[i];

					item.GetComponent<DataBlock> ().color = colors[0];
				}
			}
		}

		/// <summary>
		/// Picks the objects to show: on the path from SetCorners the button is opaque, so these
		/// are the icons array and, if there are two or more, the second icon object. When iconOn
		/// is false they are all hidden. Otherwise they follow the owner's buttonOn flag, and a
		/// null sprite from Resources leaves the current sprites unchanged.
		/// </summary>
		void SetIcon () {
			var icons = transparentButton && !iconBack ? back : this.icons;

			var icon = transparentButton && iconBack ?
				this.icon[0] :
				this.icon.Length > 1 ?
					this.icon[1] :
					null;

			var iconSprite = Resources.scr.GetIcon (uiIcon);

			if (!iconOn) {
				for (var i = 0; i < icons.Length; i++) {
					var item = icons[i];
					item.SetActive (false);
				}
				if (icon != null) {
					icon.SetActive (false);
				}
				return;
			}

			for (var i = 0; i < icons.Length; i++) {
				var item = icons[i];
				item.SetActive (buttonScript.buttonOn);
				if (iconSprite != null) {
					if (transparentButton) {
						item.GetComponent<Image> ().sprite = iconSprite;
					} else {
						item.GetComponent<DataBlock> ().sprite = iconSprite;
					}
				}
			}
			if (iconSprite != null && icon != null) {
				icon.GetComponent<Image> ().sprite = iconSprite;
			}

		}

		/// <summary>
		/// With no text nothing is done. A label is created once under the owner's rect, with
		/// underscores turned into spaces and a font size equal to the smaller side, so a 200 by 80
		/// rect gives size 80. White buttons get dark text, transparent ones their palette colour,
		/// others white.
		/// </summary>
		void AdjustText () {
			if (text == null || text.Length == 0) {
				return;
			}
			if (buttonText == null) {


				var txt = new GameObject ("Text").AddComponent<Text> ();
				txt.transform.SetParent (buttonScript.rect, false);
				txt.font = Resources.GetFont ();
				txt.text = text.Replace ('_', ' ');


				var txtRect = txt.GetComponent<RectTransform> ();
				txtRect.sizeDelta = Vector2.zero;
				txtRect.anchoredPosition = Vector2.zero;
				var best = Mathf.Min (
					buttonScript.rect.sizeDelta.x,
					buttonScript.rect.sizeDelta.y);
				txt.fontSize = (int) best;
				txt.horizontalOverflow = HorizontalWrapMode.Overflow;
				txt.verticalOverflow = VerticalWrapMode.Overflow;
				txt.alignment = TextAnchor.MiddleCenter;
				this.buttonText = txt;

			}
			if (buttonText == null) {
				return;
			}
			if (uiColor == UIColors.White) {
				buttonText.color = new Color (22f / 256f, 22f / 256f, 22f / 256f);
			} else if (transparentButton) {
				buttonText.color = GetColor ();
			} else {
				buttonText.color = new Color (256f / 256f, 256f / 256f, 256f / 256f);
			}
		}

		/// <summary>
		/// With the default effect nothing happens. Otherwise vfxGlow is emptied and vfxGloss is
		/// rebuilt with one component per background entry, each added to that entry's shiny object
		/// and wired to its blur image.
		/// </summary>
		void SetVFX (bool empty = true) {
			if (uiVFX == UIVFX.Default) {
				return;
			}
			if (empty) {
				vfxGloss = new vfxGloss[0];
				vfxGlow = new vfxGlow[0];
			}
			var shinyObjects = GetVFXGlossShinyObjects ();
			var bgImages = GetVFXGlossBackgroundImages ();
			var blurImages = GetVFXGlossBlurImages ();

			vfxGloss = new vfxGloss[shinyObjects.Length];
			for (int i = 0; i < vfxGloss.Length; i++) {
				var item = shinyObjects[i];
				bgImages[i].color = new Color (238f / 256f, 238f / 256f, 238f / 256f);

				vfxGloss[i] = item.gameObject.AddComponent<vfxGloss> ();
				vfxGloss[i].shinyObj = item.gameObject;
				vfxGloss[i].blurImage = blurImages[i];
			}
		}

		/// <summary>
		/// Shrinks the owner's rect to a fraction of its smaller side while every background layer
		/// becomes a centred square of that full side; with 300 as the smaller side, Medium gives a
		/// 200 container and 300 layers. The default case keeps the rect and the first layer's
		/// current size.
		/// </summary>
		void SetSize () {
			var cont = buttonScript.rect.sizeDelta;
			var button = background[0].GetComponent<RectTransform> ().sizeDelta;

			var best = Mathf.Min (cont.x, cont.y);

			switch (uiButtonSize) {
				case UIButtonSize.Medium:
					cont = new Vector2 (best * 2 / 3, best * 2 / 3);
					button = new Vector2 (best, best);
					break;
				case UIButtonSize.Small:
					cont = new Vector2 (best / 2, best / 2);
					button = new Vector2 (best, best);
					break;
				case UIButtonSize.Tiny:
					cont = new Vector2 (best / 4, best / 4);
					button = new Vector2 (best, best);
					break;
				case UIButtonSize.Micro:
					cont = new Vector2 (best / 8, best / 8);
					button = new Vector2 (best, best);
					break;
				default:
					break;
			}
			buttonScript.rect.sizeDelta = cont;
			var icons = GetIcons (background);

			for (var i = 0; i < icons.Length; i++) {
				var item = icons[i];

				item.rectTrans.sizeDelta = new Vector2 (button.x, button.x);
				item.rectTrans.anchoredPosition = Vector2.zero;

			}
		}

		/// <summary>
		/// Copies the stored shape's size onto every background layer.
		/// </summary>
		void SetDesign () {
			if (d == null)
				return;
			var icons = GetIcons (background);

			for (var i = 0; i < icons.Length; i++) {
				var item = icons[i];
				item.rectTrans.sizeDelta = d.rectTrans.sizeDelta;
			}
		}

		/// <summary>
		/// Flags every back layer as a transparent image and puts the valtaro back sprite on every
		/// front layer, or clears it for transparent buttons.
		/// </summary>
		public void SetButtonDesign () {

			var iconOff = GetIcons (back);

			for (var i = 0; i < iconOff.Length; i++) {
				var item = iconOff[i];

				item.transparentImage = true;
			}

			var front = transparentButton ?
				null :
				Resources.scr.valtaro.back;

			var iconON = GetIcons (this.front);

			for (var i = 0; i < iconON.Length; i++) {
				var item = iconON[i];

				item.sprite = front;
			}
		}

		/// <summary>
		/// Unlike a newly created label, this text is used as given, without turning underscores
		/// into spaces.
		/// </summary>
		public void SetText (string text) {
			this.text = text;
			if (buttonText != null)
				buttonText.text = this.text;
		}

		/// <summary>
		/// Scales by the owner's factor; for a button that is off with onIcon set and at least four
		/// icons, the first two are shown and the third and fourth hidden.
		/// </summary>
		void SetScaling () {
			scalingTransform.localScale = new Vector3 (
				buttonScript.scaling,
				buttonScript.scaling,
				1);

			if (buttonScript.buttonOn) {
				return;
			}

			if (buttonScript.onIcon && icons.Length > 3) {
				icons[0].SetActive (true);
				icons[1].SetActive (true);
				icons[2].SetActive (false);
				icons[3].SetActive (false);
			}

		}

		public Color GetColor () {
			return uiColor.GetColor ();
		}

		/// <summary>
		/// Returns the DataBlock of each object at the same index, so results line up with the
		/// input array.
		/// </summary>
		DataBlock[] GetIcons (GameObject[] objs) {
			var blocks = new DataBlock[objs.Length];
			for (var i = 0; i < objs.Length; i++) {
				blocks[i] = objs[i].GetComponent<DataBlock> ();
			}
			return blocks;
		}

		// Gloss parts of each background entry's parent: child 1 is the shiny object, the parent's
		// own Image the background and child 0's Image the blur.
		GameObject[] GetVFXGlossShinyObjects () {
			var objs = new GameObject[background.Length];
			for (var i = 0; i < background.Length; i++) {
				objs[i] = background[i].transform.parent.GetChild (1).gameObject;
			}
			return objs;
		}

		Image[] GetVFXGlossBackgroundImages () {
			var images = new Image[background.Length];
			for (var i = 0; i < background.Length; i++) {
				images[i] = background[i].transform.parent.GetComponent<Image> ();
			}
			return images;
		}

		Image[] GetVFXGlossBlurImages () {
			var images = new Image[background.Length];
			for (var i = 0; i < background.Length; i++) {
				images[i] = background[i].transform.parent.GetChild (0).GetComponent<Image> ();
			}
			return images;
		}
	}
}
