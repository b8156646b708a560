/*
 * Numbering starts at 2, which gives High = 2, Medium = 3 and Low = 4.
 */
using System;
[Serializable]
public enum DofResolution
{
	High = 2,
	Medium,
	Low
}
