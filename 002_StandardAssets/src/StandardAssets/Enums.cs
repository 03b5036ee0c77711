namespace StandardAssets {
	/// <summary>
	/// Palette rows first (Resources.GetColors reads entries 3n..3n+2 of its 17 colours, so the
	/// last row is White); white and darkGray are plain colours outside the palette.
	/// </summary>
	public enum UIColors {
		Red,
		Teal,
		Purple,
		Indigo,
		White,
		white,
		darkGray
	}

	public enum UIIcon {
		Ad,
		Shop,
		Lock,
		Settings,
		Haptic,
		Sound,
		Back,
		Restart,
		Alert,
		x
	}

	public enum UIButtonSize {
		Medium,
		Small,
		Tiny,
		Micro
	}

	public enum UIVFX {
		Default,
		Gloss
	}

	public enum UIType {
		Button
	}

	public enum Transition {
		left,
		right,
		up,
		down
	}

	public enum EndOutcome {
		Win,
		Lose,
		Bonus
	}

	public enum UIShapeDesign {
		Round,
		Square
	}

	public enum UIColorDesign {
		Mono,
		Duo
	}

	public enum UIDesignOutline {
		Off,
		On
	}

	public enum UIFont {
		Default
	}

	public enum UIEndPanelDesign {
		Round,
		Bar,
		Without
	}

	public enum StagePointDesign {
		Default
	}

	public enum AnimationStyle {
		Default
	}
}
