/*
 * Serializable enum of seven modes; implicit values run 0 to 6.
 */
using System;
[Serializable]
public enum AAMode
{
	FXAA2,
	FXAA3Console,
	FXAA1PresetA,
	FXAA1PresetB,
	NFAA,
	SSAA,
	DLAA
}
