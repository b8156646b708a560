/*
 * Explicit values Low = 1, High = 2 and VeryHigh = 4; no member has the value 3.
 */
using System;
[Serializable]
public enum DofBlurriness
{
	Low = 1,
	High,
	VeryHigh = 4
}
