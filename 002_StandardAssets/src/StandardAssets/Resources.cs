/*
 * Holds the shared look data for buttons: a colour palette, fonts and icon sprite sets, reached
 * through the static scr instance and static helpers. The palette is rebuilt by Init each time an
 * instance wakes in play mode or is validated in the editor, while scr is set only by the first
 * instance to wake in play. Button and SetColor read three-colour groups from it and icons from
 * the valtaro set.
 */
using UnityEngine;

namespace StandardAssets {
	public class Resources : MonoBehaviour {
		//------------------------------------------------------------------------------------
		// Public Variables:
		//------------------------------------------------------------------------------------
		public static Resources scr;

		public Font[] fonts;

		static Color[] colors;

		[Space]
		public Icons valtaro;
		public Icons lion;
		public Icons telbetor;

		//------------------------------------------------------------------------------------
		// Methods:
		//------------------------------------------------------------------------------------
		[HideInInspector]
		void Awake () {
			// Outside play mode nothing is set up here, so the editor relies on OnValidate to fill
			// the palette.
			if (!Application.isPlaying)
				return;
			Init ();
			// Only the first instance to wake becomes scr; later ones still refill the shared
			// palette.
			if (scr == null)
				scr = this;
		}
		void OnValidate () {
			Init ();
		}
		public void Init () {
			// Channels are divided by 256, not 255, so 255 maps to about 0.996 rather than a full
			// 1. The palette is a static array filled here, so GetColors only works after some
			// instance has run Init, from Awake in play or from OnValidate in the editor.
			colors = new Color[] {
				new Color (193f / 256f, 3f / 256f, 19f / 256f),
				new Color (44f / 256f, 71f / 256f, 130f / 256f),
				new Color (34f / 256f, 195f / 256f, 193f / 256f),
				new Color (34f / 256f, 195f / 256f, 193f / 256f),
				new Color (25f / 256f, 158f / 256f, 247f / 256f),
				new Color (0f / 256f, 105f / 256f, 189f / 256f),
				new Color (161f / 256f, 0f / 256f, 192f / 256f),
				new Color (210f / 256f, 0f / 256f, 203f / 256f),
				new Color (179f / 256f, 0f / 256f, 164f / 256f),
				new Color (4f / 256f, 0f / 256f, 179f / 256f),
				new Color (76f / 256f, 76f / 256f, 76f / 256f),
				new Color (153f / 256f, 153f / 256f, 153f / 256f),
				new Color (230f / 256f, 230f / 256f, 230f / 256f),
				new Color (255f / 256f, 255f / 256f, 255f / 256f),
				new Color (0f / 256f, 0f / 256f, 0f / 256f),
				new Color (35f / 256f, 12f / 256f, 210f / 256f),
				new Color (44f / 256f, 71f / 256f, 130f / 256f)
			};

		}

		/// <summary>
		/// Returns the three consecutive entries starting at three times the enum value, so value 2
		/// gives entries 6, 7 and 8. With 17 entries, only values 0 to 4 have a full group.
		/// </summary>
		public static Color[] GetColors (UIColors color) {
			return new Color[] { colors[(int)color * 3],colors[(int)color * 3 +1],colors[(int)color * 3 +2] };
		}

		public static Color GetTransparentImageColor () {
			return new Color (231f / 256f, 231f / 256f, 231f / 256f);
		}

		/// <summary>
		/// Only Button has a shape; any other type gives null.
		/// </summary>
		public DataBlock GetShape (UIType uiType) {
			if (uiType == UIType.Button) {
				return GetShapeForButton ();
			}
			return null;
		}

		/// <summary>
		/// A new DataBlock is made on each call, so callers never share one shape.
		/// </summary>
		DataBlock GetShapeForButton () {
			return new DataBlock (null, 0, .35f, .035f);
		}

		/// <summary>
		/// Only the valtaro icon set is consulted; unmapped values give null, which callers treat
		/// as "leave the sprite unchanged".
		/// </summary>
		public Sprite GetIcon (UIIcon uiIcon) {
			switch (uiIcon) {
				case UIIcon.Ad:
					return valtaro.ad;
				case UIIcon.Shop:
					return valtaro.shop;
				case UIIcon.Lock:
					return valtaro.@lock;
				case UIIcon.Settings:
					return valtaro.settings;
				case UIIcon.Haptic:
					return valtaro.haptic;
				case UIIcon.Sound:
					return valtaro.sound;
				case UIIcon.Back:
					return valtaro.back;
				case UIIcon.Restart:
					return valtaro.restart;
				case UIIcon.Alert:
					return valtaro.alert;
				case UIIcon.x:
					return valtaro.x;
				default:
					return null;
			}
		}

		/// <summary>
		/// Needs scr set, which only happens in play mode, and at least two fonts; the second is
		/// used.
		/// </summary>
		public static Font GetFont () => scr.fonts[1];

		public static void SetShadow (GameObject obj, UIShadow uiShadow) {
		}

		//------------------------------------------------------------------------------------
		//Subclasses:
		//------------------------------------------------------------------------------------
		[System.Serializable]
		public class Icons {
			public Sprite ad;
			public Sprite shop;
			public Sprite @lock;
			public Sprite settings;
			public Sprite haptic;
			public Sprite sound;
			public Sprite back;
			public Sprite restart;
			public Sprite alert;
			public Sprite x;
		}


		//------------------------------------------------------------------------------------
	}
}
