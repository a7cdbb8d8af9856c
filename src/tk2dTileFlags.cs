using System;

[Flags]
public enum tk2dTileFlags
{
    /// <summary>
    /// Flags use bits 24, 25 and 26, leaving the lower 24 bits free. Combine them with bitwise OR,
    /// for example FlipX | Rot90 = 0x5000000.
    /// </summary>
    None = 0,
    // if we move away from 24, handle reading for previous versions smoothly
    FlipX = 0x1000000,
    FlipY = 0x2000000,
    Rot90 = 0x4000000,
}
