/*
 * Serializable enums that give named, explicitly numbered options for image effects, camera and
 * character movement, and touch control states; these enums hold only names and numbers, so what
 * each option does depends on the components that read it. Explicit values keep serialized
 * settings stable if members are reordered.
 */
using System;

[Serializable]
public enum AAMode{
	FXAA2 = 0,
	FXAA3Console = 1,
	FXAA1PresetA = 2,
	FXAA1PresetB = 3,
	NFAA = 4,
	SSAA = 5,
	DLAA = 6,
}

[Serializable]
public enum BloomScreenBlendMode{
	Screen = 0,
	Add = 1,
}

[Serializable]
public enum BokehDestination{
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3,
}

[Serializable]
public enum CharacterState{
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4,
}

[Serializable]
public enum ColorCorrectionMode{
	Simple = 0,
	Advanced = 1,
}

[Serializable]
public enum ConstraintAxis{
	X = 0,
	Y = 1,
	Z = 2,
}

[Serializable]
public enum ControlState{
	WaitingForFirstTouch = 0,
	WaitingForSecondTouch = 1,
	MovingCharacter = 2,
	WaitingForMovement = 3,
	ZoomingCamera = 4,
	RotatingCamera = 5,
	WaitingForNoFingers = 6,
}

[Serializable]
public enum Dof34QualitySetting{
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}

[Serializable]
public enum DofBlurriness{
	Low = 1,
	High = 2,
	VeryHigh = 4,
}

[Serializable]
public enum DofResolution{
	High = 2,
	Medium = 3,
	Low = 4,
}

[Serializable]
public enum EdgeDetectMode{
	TriangleDepthNormals = 0,
	RobertsCrossDepthNormals = 1,
	SobelDepth = 2,
	SobelDepthThin = 3,
}

[Serializable]
public enum HDRBloomMode{
	Auto = 0,
	On = 1,
	Off = 2,
}

[Serializable]
public enum LensflareStyle34{
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}

[Serializable]
public enum MovementTransferOnJump{
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3,
}

[Serializable]
public enum ShaftsScreenBlendMode{
	Screen = 0,
	Add = 1,
}

[Serializable]
public enum SunShaftsResolution{
	Low = 0,
	Normal = 1,
	High = 2,
}

[Serializable]
public enum TweakMode34{
	Basic = 0,
	Complex = 1,
}
