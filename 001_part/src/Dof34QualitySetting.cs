/*
 * Numbering starts at 1, so BackgroundAndForeground is 2 and no member has the value 0.
 */
using System;
[Serializable]
public enum Dof34QualitySetting
{
	OnlyBackground = 1,
	BackgroundAndForeground
}
