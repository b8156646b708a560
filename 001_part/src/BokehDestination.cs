/*
 * Bit-flag values: BackgroundAndForeground (3) equals Background | Foreground.
 */
using System;
[Serializable]
public enum BokehDestination
{
	Background = 0x1,
	Foreground = 0x2,
	BackgroundAndForeground = 0x3
}
