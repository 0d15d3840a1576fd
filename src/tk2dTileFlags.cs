/*
 * Bit flags for flipping and 90-degree rotation, held in bits 24, 25 and 26, above the lower 24
 * bits.
 */
using System;

[Flags]
public enum tk2dTileFlags {
	None = 0,
	FlipX = 0x01000000,
	FlipY = 0x02000000,
	Rot90 = 0x04000000,
}
